/*
 * Wraps an unlock request payload as a client-to-server message with ID C2S_UnlockSceneObj that is
 * not a notify. The constructor hands the payload, which may be null, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.UnlockSceneObj
{
    public class Message_C2S_UnlockSceneObj : MessageBase
    {
        public override int ID => (int)EnumMessageID.C2S_UnlockSceneObj;

        public override bool IsC2S => true;

        public override bool IsNotify => false;

        public Message_C2S_UnlockSceneObj(Data_C2S_UnlockSceneObj sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
