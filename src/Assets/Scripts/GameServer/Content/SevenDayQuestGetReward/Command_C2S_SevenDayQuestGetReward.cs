/*
 * Claims a seven-day quest reward. In single or simulated mode it uses
 * ClientCommand_C2S_SevenDayQuestGetReward; otherwise it goes through the game server. The network
 * path shows the OverAllMaskMgr mask, sends the quest id, and waits for the callback. The callback
 * wraps the reply as a Data_S2C_SevenDayQuestGetReward, sends it through ServerManager as
 * Message_S2C_SevenDayQuestGetReward, and then hides the mask.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.SevenDayQuestGetReward
{
    public class Command_C2S_SevenDayQuestGetReward : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // This equals IsSingleType || SimulateServer; the local path neither shows the mask
            // nor contacts the server.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_SevenDayQuestGetReward command = new ClientCommand_C2S_SevenDayQuestGetReward();
                command.Excute(message);
            }
            else
            {
                // The mask is hidden only on the callback's last line, after the reply message has
                // been dispatched.
                OverAllMaskMgr.Instance.ShowMask(true);
                Data_C2S_SevenDayQuestGetReward getData = message.Data as Data_C2S_SevenDayQuestGetReward;
                SevenDayQuestGetRewardMessage sevenDayQuestGetReward = new SevenDayQuestGetRewardMessage();
                SevenDayQuestGetRewardRequest sevenDayQuestGetRewardRequest = new SevenDayQuestGetRewardRequest();
                sevenDayQuestGetRewardRequest.questId = getData.SevenDayQuestId;
                sevenDayQuestGetReward.request = sevenDayQuestGetRewardRequest;
                NetworkManager.GameChannelCall(sevenDayQuestGetReward, (packet) =>
                {
                    SevenDayQuestGetRewardMessage sevenDayQuestGetRewardMessage = packet as SevenDayQuestGetRewardMessage;
                    if (sevenDayQuestGetRewardMessage.response.errorCode != global::LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                    {
                        // Failure data keeps the requested quest id, not one from the reply. It
                        // stores the error enum as its name string through ToString.
                        Data_S2C_SevenDayQuestGetReward data_S2C_ = new Data_S2C_SevenDayQuestGetReward(getData.SevenDayQuestId,
                            sevenDayQuestGetRewardMessage.response.errorCode.ToString());
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_SevenDayQuestGetReward(data_S2C_));
                    }
                    else
                    {
                        // Success data takes the quest id from the server's response and marks the
                        // claim as successful.
                        Data_S2C_SevenDayQuestGetReward data_S2C_ = new Data_S2C_SevenDayQuestGetReward(sevenDayQuestGetRewardMessage.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_SevenDayQuestGetReward(data_S2C_));
                    }
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }
}
