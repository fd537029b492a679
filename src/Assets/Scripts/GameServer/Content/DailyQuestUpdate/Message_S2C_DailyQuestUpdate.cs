/*
 * Wraps quest-update result data as a message with the S2C_DailyQuestUpdate ID, marked
 * server-to-client and not a notification.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;


namespace Assets.Scripts.GameServer.Content.DailyQuestUpdate {
    public class Message_S2C_DailyQuestUpdate:MessageBase {
    
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_DailyQuestUpdate;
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
        /// Any object is accepted here; the S2C command's cast yields null unless it is
        /// Data_S2C_DailyQuestUpdate.
        /// </summary>
        public Message_S2C_DailyQuestUpdate(object sourceData = null)
        {
            SetData(sourceData);
        }


    }
}
