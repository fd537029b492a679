/*
 * Handles a request to claim an achievement reward. In single mode it hands the message to a local
 * command. Otherwise it sends the achievement ID over the game channel, turns the reply into a
 * Data_S2C_AchievementGetReward (success or error) and passes it to ServerManager.SendMessage
 * inside a Message_S2C_AchievementGetReward.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.AchievementGetReward
{
    public class Command_C2S_AchievementGetReward : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // This class does not override SimulateServer, so it stays false and only IsSingleType
            // chooses the local path.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_AchievementGetReward command = new ClientCommand_C2S_AchievementGetReward();
                command.Excute(message);
                return;
            }
            else
            {
                // The mask is shown here and hidden only inside the reply callback, so it stays up
                // for the whole round trip.
                OverAllMaskMgr.Instance.ShowMask(true);
                Data_C2S_AchievementGetReward getData = message.Data as Data_C2S_AchievementGetReward;
                AchievementGetRewardMessage sendMsg = new AchievementGetRewardMessage();
                AchievementGetRewardRequest rquest = new AchievementGetRewardRequest();
                rquest.achievementId = getData.AchievementId;
                sendMsg.request = rquest;
                // The callback runs when the reply packet arrives, and it reads the achievement ID
                // from the captured request data, not from the reply.
                NetworkManager.GameChannelCall(sendMsg, (packet) =>
                {
                    AchievementGetRewardMessage msg = packet as AchievementGetRewardMessage;
                    if (msg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        // The error text is the enum name produced by ToString on the reply's
                        // error code.
                        Data_S2C_AchievementGetReward sendData = new Data_S2C_AchievementGetReward(getData.AchievementId, msg.response.errorCode.ToString());
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_AchievementGetReward(sendData));
                    }
                    else
                    {
                        Data_S2C_AchievementGetReward sendData = new Data_S2C_AchievementGetReward(msg.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_AchievementGetReward(sendData));
                    }
                    // This runs after either branch, so the mask is cleared on both success and
                    // failure replies.
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }

    internal class ClientCommand_C2S_AchievementGetReward : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_AchievementGetReward getData = message.Data as Data_C2S_AchievementGetReward;
        }
    }
}
