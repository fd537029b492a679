/*
 * Wraps reward-claim result data as a message with the S2C_DailyQuestGetReward ID, marked
 * server-to-client and not a notification; the request command's callback builds and sends it.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;


namespace Assets.Scripts.GameServer.Content.DailyQuestGetReward {
    public class Message_S2C_DailyQuestGetReward:MessageBase {
    
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_DailyQuestGetReward;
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
        /// The parameter is a plain object, so any data is accepted; the S2C command's cast yields
        /// null unless it is Data_S2C_DailyQuestGetReward.
        /// </summary>
        public Message_S2C_DailyQuestGetReward(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
