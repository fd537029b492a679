/*
 * Wraps Data_C2S_KitchenToolCutRibbon as a client-to-server request, not a notify, identified by
 * EnumMessageID.C2S_KitchenToolCutRibbon.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.KitchenToolCutRibbon
{
    public class Message_C2S_KitchenToolCutRibbon : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.C2S_KitchenToolCutRibbon; }
        }

        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        /// <summary>
        /// The data argument is optional and is passed unchanged to SetData.
        /// </summary>
        public Message_C2S_KitchenToolCutRibbon(Data_C2S_KitchenToolCutRibbon sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
