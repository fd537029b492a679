/*
 * Runs a seven-day quest reward claim locally instead of calling the server. It reads the payload
 * as Data_C2S_SevenDayQuestGetReward through an as cast, which yields null for other types.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SevenDayQuestGetReward
{
    internal class ClientCommand_C2S_SevenDayQuestGetReward : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_SevenDayQuestGetReward quest = message.Data as Data_C2S_SevenDayQuestGetReward;
        }
    }
}
