/*
 * Declares the server-to-client seven-day quest reward reply: ID 132, neither C2S nor a
 * notification. The constructor accepts any object as payload and passes it to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;


namespace Assets.Scripts.GameServer.Content.SevenDayQuestGetReward
{
    public class Message_S2C_SevenDayQuestGetReward : MessageBase
    {
        public override int ID
        {
            get { return 132; }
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
        public Message_S2C_SevenDayQuestGetReward(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
