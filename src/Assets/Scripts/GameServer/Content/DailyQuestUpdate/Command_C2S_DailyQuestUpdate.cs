/*
 * Asks the game server to update daily quests by sending a DailyQuestUpdateRequest with no fields
 * set. When ServerManager is in single mode or SimulateServer is true, the message goes to a local
 * command instead. The response callback only logs an error with the code, or a success line. It
 * sends no S2C message and shows no mask, so nothing else learns of the outcome from here.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.DailyQuestUpdate {
    public class Command_C2S_DailyQuestUpdate:CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // SimulateServer is not overridden in this class, so its value comes from CommandBase.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                var command = new ClientCommand_C2S_DailyQuestUpdate();
                command.Excute(message);

                return;
            }

            var data = message.Data;
            var updateMessage = new LorroVo.Network.Proto.DailyQuestUpdateMessage();
            updateMessage.request = new LorroVo.Network.Proto.DailyQuestUpdateRequest();
            LorroVo.Network.NetworkManager.GameChannelCall(updateMessage, (ProtoBuf.IExtensible packet) => 
            {
                var resultMessage = packet as LorroVo.Network.Proto.DailyQuestUpdateMessage;
                if (resultMessage.response.errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    UnityEngine.Debug.LogError("每日任务更新失败！错误码：" + resultMessage.response.errorCode.ToString());
        
                    // Returning here keeps the success log from also printing after a failure.
                    return; 
                }
                UnityEngine.Debug.Log("每日任务更新成功！");

            });

            
        }
    }

    internal class ClientCommand_C2S_DailyQuestUpdate : ICommand
    {
        public  void Excute(IMessage message)
        {
          
            var data = message.Data; 


        }
    }
}
