/*
 * Server-to-client, non-notify message identified by EnumMessageID.S2C_KitchenToolCutRibbon.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.KitchenToolCutRibbon
{
    public class Message_S2C_KitchenToolCutRibbon : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.S2C_KitchenToolCutRibbon; }
        }

        public override bool IsC2S
        {
            get { return false; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        /// <summary>
        /// The payload is typed object, so any data, such as a Data_S2C_KitchenToolCutRibbon, can
        /// be set.
        /// </summary>
        public Message_S2C_KitchenToolCutRibbon(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
