/*
 * Declares the client-to-server seven-day quest reward request: ID 131, C2S direction, not a
 * notification. The constructor forwards its optional payload, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SevenDayQuestGetReward
{
    public class Message_C2S_SevenDayQuestGetReward : MessageBase
    {
        public override int ID
        {
            get { return 131; }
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
        public Message_C2S_SevenDayQuestGetReward(Data_C2S_SevenDayQuestGetReward sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
