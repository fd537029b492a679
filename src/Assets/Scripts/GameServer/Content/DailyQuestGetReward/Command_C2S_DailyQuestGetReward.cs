/*
 * Sends a daily-quest reward claim to the game server and turns the reply into a local
 * S2C_DailyQuestGetReward message. On the network path it raises a global mask and copies questId
 * and slotId into a protobuf request. The response callback records questId and whether errorCode
 * is ERROR_OK, logs failures, dispatches the result through ServerManager and lowers the mask. In
 * single mode the message goes to a local command instead and no request is sent.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.DailyQuestGetReward {
    public class Command_C2S_DailyQuestGetReward:CommandBase
    {
        /// <summary>
        /// Because this is false, DoExcute takes the local branch only when ServerManager is in
        /// single mode.
        /// </summary>
        protected override bool SimulateServer
        {
            get
            {
                return false;
            }
        }
        protected override void DoExcute(IMessage message)
        {
            // The condition reduces to IsSingleType || SimulateServer, since the second clause
            // only matters when IsSingleType is false.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                var command = new ClientCommand_C2S_DailyQuestGetReward();
                command.Excute(message);

                return;
            }

            // The mask is lowered only inside the response callback, so it stays up for the whole
            // round trip.
            Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(true);
            // Data must be a Data_C2S_DailyQuestGetReward; any other type casts to null and the
            // next field read throws.
            var data = message.Data as Data_C2S_DailyQuestGetReward;

            var requestMessage = new LorroVo.Network.Proto.DailyQuestGetRewardMessage();
            requestMessage.request = new LorroVo.Network.Proto.DailyQuestGetRewardRequest();
            requestMessage.request.questId = data.questId;
            requestMessage.request.slotId = data.slotId;

            LorroVo.Network.NetworkManager.GameChannelCall(requestMessage, (ProtoBuf.IExtensible packet) => 
            {
                var resultMessage = packet as LorroVo.Network.Proto.DailyQuestGetRewardMessage;
                var sendData = new Data_S2C_DailyQuestGetReward();
                // questId comes from the response, not the request, so listeners see the id the
                // server answered for.
                sendData.questId = resultMessage.response.questId;
                if (resultMessage.response.errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    sendData.isSuccess = false;
                    UnityEngine.Debug.LogError("每日任务领取奖励失败！错误代码："
                    + resultMessage.response.errorCode.ToString() + ":" + resultMessage.response.questId);
                    
                }
                else
                {
                    sendData.isSuccess = true;
                }

                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_DailyQuestGetReward(sendData));

                Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(false);
                
            });
        }
    }

    internal class ClientCommand_C2S_DailyQuestGetReward : ICommand
    {
        public  void Excute(IMessage message)
        {
          
            var data = message.Data; 



        }
    }
}
