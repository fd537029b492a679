/*
 * Wraps level entry result data as a message with the S2C_EnterLevel ID, marked server-to-client
 * and not a notification.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;


namespace Assets.Scripts.GameServer.Content.EnterLevel {
    public class Message_S2C_EnterLevel:MessageBase {
    
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_EnterLevel;
            }
        }

        public override bool IsC2S
        {
            get
            {
                return false;
            }
        }

        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Any object, including null, is accepted; the S2C command's cast yields null unless it is
        /// Data_S2C_EnterLevel.
        /// </summary>
        public Message_S2C_EnterLevel(object sourceData = null)
        {
            SetData(sourceData);
        }


    }
}
