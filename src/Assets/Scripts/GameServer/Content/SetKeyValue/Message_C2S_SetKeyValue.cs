/*
 * Declares the client-to-server set-key-value message: ID 14, C2S direction, not a notification.
 * The constructor passes its optional payload, null by default, to MessageBase.SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;


namespace Assets.Scripts.GameServer.Content.SetKeyValue
{
    public class Message_C2S_SetKeyValue : MessageBase
    {
        public override int ID
        {
            get { return 14; }
        }
        public override bool IsC2S
        {
            get
            {
                return true;
            }
        }
        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }
        public Message_C2S_SetKeyValue(Data_C2S_SetKeyValue sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
