/*
 * Handles buying a building object from a shop. The request's shop ID and object ID go over the
 * game channel. The reply is copied into a Data_S2C_BuyBuilding with a success flag set from the
 * error code, then sent through ServerManager.SendMessage. A local command can instead echo the
 * requested IDs straight back without any network call.
 */
using Assets.Scripts.GameStart;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore;
using UDCore.UD.Single;
using UnityEngine;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.BuyBuilding
{
    public class Command_C2S_BuyBuilding : CommandBase
    {
        /// <summary>
        /// Because this override returns false, DoExcute skips the local command and always takes
        /// the network path.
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
            if (SimulateServer)
            {
                ClientCommand_C2S_BuyBuilding command = new ClientCommand_C2S_BuyBuilding();
                command.Excute(message);
                return;
            }

            Data_C2S_BuyBuilding getData = message.Data as Data_C2S_BuyBuilding;
            ShopObjectBuildMessage buyMessage = new ShopObjectBuildMessage();
            buyMessage.request = new ShopObjectBuildRequest();
            // sceneName must hold integer text that is parsed into the shop ID, for example "12"
            // becomes 12. Text that is not a number makes int.Parse throw.
            buyMessage.request.shopId = int.Parse(getData.sceneName);
            buyMessage.request.objectId = getData.objID;
            Debug.Log("BuyBuilding:" + buyMessage.request.shopId + ":" + buyMessage.request.objectId);
            NetworkManager.GameChannelCall(buyMessage, (packet) =>
            {
                var recvData = packet as ShopObjectBuildMessage;
                Data_S2C_BuyBuilding msgData = new Data_S2C_BuyBuilding();
                msgData.objID = recvData.response.objectId;
                // The reply's numeric shop ID is turned back into text, so sceneName in the result
                // matches the request's form, for example 12 becomes "12".
                msgData.sceneName = recvData.response.shopId.ToString();
                msgData.errorCode = recvData.response.errorCode;
                // Only ERROR_OK counts as success. The error code is copied into the result in
                // both cases, so callers can tell which failure occurred.
                if (recvData.response.errorCode != ErrorCode.ERROR_OK)
                {
                    msgData.isSuccess = false;
                    Debug.LogError("物件购买失败！错误代码：" + recvData.response.errorCode);
                }
                else
                {
                    msgData.isSuccess = true;
                    Debug.Log("物件购买成功！" + recvData.response.shopId + " : " + recvData.response.objectId);
                }
                Message_S2C_BuyBuilding msg = new Message_S2C_BuyBuilding(msgData);
                TSingle<ServerManager>.Instance.SendMessage(msg);
            });
        }
    }

    internal class ClientCommand_C2S_BuyBuilding : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_BuyBuilding getData = message.Data as Data_C2S_BuyBuilding;
            Data_S2C_BuyBuilding msgData = new Data_S2C_BuyBuilding();
            msgData.objID = getData.objID;
            msgData.sceneName = getData.sceneName;
            int goldNum = int.Parse(Class_scene_objs_1.Data[getData.objID].BuildCost.Split('_')[1]);

            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_BuyBuilding(msgData));
        }
    }
}
