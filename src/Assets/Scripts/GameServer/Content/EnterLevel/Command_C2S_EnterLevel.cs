/*
 * Sends a level entry request to the game server and always answers with a local S2C_EnterLevel
 * message. On the network path it raises a global mask and copies the level string, level id and
 * selected items into a GameLevelPlayRequest. The callback wraps either the full response or just
 * the error code in Data_S2C_EnterLevel, dispatches it through ServerManager and lowers the mask.
 * In single mode, or when SimulateServer is true, the local command replies at once with null
 * data.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.EnterLevel {
    public class Command_C2S_EnterLevel:CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                var command = new ClientCommand_C2S_EnterLevel();
                command.Excute(message);

                return;
            }

            // The mask is lowered only in the callback, so it covers the UI until the response
            // arrives.
            Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(true);
            var data = message.Data as Data_C2S_EnterLevel;
            var enterLevelRequest = new LorroVo.Network.Proto.GameLevelPlayMessage();
            var request = new LorroVo.Network.Proto.GameLevelPlayRequest();
            // The names cross over: levelString fills the request's levelId, and LevelId fills
            // taskId.
            request.levelId = data.levelString;
            request.taskId = data.LevelId;
            // Clearing first leaves the request holding exactly the caller's items; SelectedItems
            // must not be null, or the foreach throws.
            request.selectedItems.Clear();
            foreach (var item in data.SelectedItems)
            {
                request.selectedItems.Add(item);
            }
            enterLevelRequest.request = request;
            LorroVo.Network.NetworkManager.GameChannelCall(enterLevelRequest, (ProtoBuf.IExtensible packet) => 
            {
                var playMessage =  packet as LorroVo.Network.Proto.GameLevelPlayMessage;
                // Both branches send S2C_EnterLevel, so a listener always gets a reply. On
                // failure, GetisEnter is false and ErrorCode holds the enum name.
                if (playMessage.response.errorCode == LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    var enterData = new Data_S2C_EnterLevel(playMessage.response);
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_EnterLevel(enterData));
                }
                else
                {
                    var enterData = new Data_S2C_EnterLevel(playMessage.response.errorCode.ToString());

                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_EnterLevel(enterData));
                }

                Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(false);
            });
        }
    }

    internal class ClientCommand_C2S_EnterLevel : ICommand
    {
        public  void Excute(IMessage message)
        {
          
            var data = message.Data as Data_C2S_EnterLevel; 

            // The reply is built with null data, so the S2C command's cast gives DoneCallBack no
            // Data_S2C_EnterLevel.
            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_EnterLevel(null));
        }
    }
}
