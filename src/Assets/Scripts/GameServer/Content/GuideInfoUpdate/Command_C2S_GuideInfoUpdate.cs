/*
 * Reports guide progress to the game server. In single mode, or when SimulateServer is set, it
 * hands the message to ClientCommand_C2S_GuideInfoUpdate. Otherwise it copies guideId, step and
 * taskID from Data_C2S_GuideInfoUpdate into a GuideInfoUpdateRequest and sends it as a
 * GuideInfoUpdateMessage on the game channel. The local guide record is updated from the guideId,
 * step and taskId the server echoes back in its response, not from the values that were sent. Any
 * other error code only logs the guide id and the code.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using LorroVo.Network;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.GuideInfoUpdate
{
    public class Command_C2S_GuideInfoUpdate : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // 单机模式，模拟服务器
            if (UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType || (!UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GuideInfoUpdate command = new ClientCommand_C2S_GuideInfoUpdate();
                command.Excute(message);
                return;
            }

            // The message must carry a Data_C2S_GuideInfoUpdate, since the as-cast result is read
            // without a check.
            Data_C2S_GuideInfoUpdate sourceData = message.Data as Data_C2S_GuideInfoUpdate;

            GuideInfoUpdateMessage playerprotos = new GuideInfoUpdateMessage();
            playerprotos.request = new GuideInfoUpdateRequest();
            playerprotos.request.guideId = sourceData.guideId;
            playerprotos.request.step = sourceData.step;
            // The data field is named taskID while the proto field is taskId.
            playerprotos.request.taskId = sourceData.taskID;

            // Callback runs when the reply arrives; local guide data changes only on
            // ErrorCode.ERROR_OK.
            NetworkManager.GameChannelCall(playerprotos, delegate(ProtoBuf.IExtensible packet)
            {
                var response = packet as GuideInfoUpdateMessage;
                if (response.response.errorCode != ErrorCode.ERROR_OK)
                {
                    UnityEngine.Debug.LogError("更新新手指引数据失败！" + response.response.guideId + "错误代码：" + response.response.errorCode.ToString());
                }
                else
                {
                    // 更新本地指引数据
                    UDCore.UD.Unity.TSingleBehaviour<FrameWork.Managers.GameDataManager>.Instance.GetDataGuide.AddFinishedGuide(response.response.guideId, response.response.step, response.response.taskId);
                }
            });
        }
    }
}
