/*
 * Holds the result of a seven-day quest reward claim and is built only through its two
 * constructors. One builds from a successful server response; the other builds from a quest id and
 * error text.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;


namespace Assets.Scripts.GameServer.Content.SevenDayQuestGetReward
{
    public class Data_S2C_SevenDayQuestGetReward : IData
    {
        public Data_S2C_SevenDayQuestGetReward(SevenDayQuestGetRewardResponse response)
        {
            mSevenDayQuestId = response.questId;
            mIsSuccess = true;
            // Success leaves ErrorCode empty; IsSuccess is the field that tells the two cases
            // apart.
            mErrorCode = string.Empty;
        }
        public Data_S2C_SevenDayQuestGetReward(int questid,string error)
        {
            mSevenDayQuestId = questid;
            mIsSuccess = false;
            mErrorCode = error;
        }
        public int GetSevenDayQuestId => mSevenDayQuestId;

        private int mSevenDayQuestId;
        /// <summary>
        /// This initializer is always overwritten, since both constructors assign mErrorCode.
        /// </summary>
        private string mErrorCode = string.Empty;
        private bool mIsSuccess;

        public string ErrorCode => mErrorCode;

        public bool IsSuccess => mIsSuccess;
    }
}
