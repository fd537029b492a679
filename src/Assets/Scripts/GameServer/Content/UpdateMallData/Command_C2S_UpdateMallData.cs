/*
 * Requests current mall data from the game server. On an ERROR_OK reply it passes
 * response.mallData to GameDataManager's GetDataMall.UpDateMallData; a failing code is logged as
 * an error and nothing is updated. In single mode or with SimulateServer set, the message goes to
 * ClientCommand_C2S_UpdateMallData and no request is sent. No mask is shown and no local S2C
 * message is posted.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.UpdateMallData
{
    public class Command_C2S_UpdateMallData : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Same routing test as IsSingleType || SimulateServer: if either flag is true, the
            // call stays local.
            if (UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType || (!UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_UpdateMallData c = new ClientCommand_C2S_UpdateMallData();
                c.Excute(message);
                return;
            }
            //获取数据
            var mData = message.Data;
            UpdateMallDataMessage msg = new UpdateMallDataMessage();
            UpdateMallDataRequest request = new UpdateMallDataRequest();
            //请求参数
            msg.request = request;
            //发送游戏区消息
            NetworkManager.GameChannelCall(msg, delegate (IExtensible pkg)
             {
                 //响应消息转化    
                 UpdateMallDataMessage messageResponse = pkg as UpdateMallDataMessage;
                 // Returning here skips the update, so the mall data held by GameDataManager stays
                 // as it was before the call.
                 if (messageResponse.response.errorCode != ErrorCode.ERROR_OK)
                 {
                     Debug.LogError("更新商店信息失败！错误代码：" + messageResponse.response.errorCode);
                     return;
                 }

                 TSingleBehaviour<GameDataManager>.Instance.GetDataMall.UpDateMallData(messageResponse.response.mallData);

                 Debug.Log("更新商店信息成功！！！");

             });
        }
    }

    class ClientCommand_C2S_UpdateMallData : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }
}
