/*
 * Delivers a seven-day quest reward result to whatever waits on S2C_SevenDayQuestGetReward. It
 * passes the message's Data_S2C_SevenDayQuestGetReward to ServerManager.DoneCallBack.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;


namespace Assets.Scripts.GameServer.Content.SevenDayQuestGetReward
{
    public class Command_S2C_SevenDayQuestGetReward : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_SevenDayQuestGetReward, GetData(message));
        }
        /// <summary>
        /// Both casts use as. A payload of another type gives null, while a message of another type
        /// fails with NullReferenceException when .Data is read.
        /// </summary>
        private Data_S2C_SevenDayQuestGetReward GetData(IMessage message)
        {
            return (message as Message_S2C_SevenDayQuestGetReward).Data as Data_S2C_SevenDayQuestGetReward;
        }
    }
}
