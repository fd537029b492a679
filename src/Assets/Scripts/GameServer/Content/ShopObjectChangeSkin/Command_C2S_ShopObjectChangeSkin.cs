/*
 * Changes the skin of an object in a shop, either locally through
 * ClientCommand_C2S_ShopObjectChangeSkin or through the game server. The network path copies the
 * object, shop and skin ids into a ShopObjectChangeSkinRequest and calls the game channel. The
 * callback fills a Data_S2C_ShopObjectChangeSkin from the response, sets isSuccess from the error
 * code, logs, and sends the data through ServerManager as Message_S2C_ShopObjectChangeSkin.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;
using LorroVo.Network;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.ShopObjectChangeSkin
{
    public class Command_C2S_ShopObjectChangeSkin : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // This equals IsSingleType || SimulateServer; the early return keeps the local path
            // from also sending a network request.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_ShopObjectChangeSkin command = new ClientCommand_C2S_ShopObjectChangeSkin();
                command.Excute(message);
                return;
            }

            Data_C2S_ShopObjectChangeSkin msg = message.Data as Data_C2S_ShopObjectChangeSkin;
            ShopObjectChangeSkinMessage skinChangeMessage = new ShopObjectChangeSkinMessage();
            skinChangeMessage.request = new ShopObjectChangeSkinRequest();
            skinChangeMessage.request.objectId = msg.objectId;
            skinChangeMessage.request.shopId = msg.shopId;
            skinChangeMessage.request.skinId = msg.skinId;
            NetworkManager.GameChannelCall(skinChangeMessage, (packet) =>
            {
                ShopObjectChangeSkinMessage skinChangeMessage1 = packet as ShopObjectChangeSkinMessage;
                Data_S2C_ShopObjectChangeSkin data = new Data_S2C_ShopObjectChangeSkin();
                // All response fields, including errorCode, are copied before the success check,
                // so a failed reply still carries the ids the server returned.
                data.errorCode = skinChangeMessage1.response.errorCode;
                data.objectId = skinChangeMessage1.response.objectId;
                data.shopId = skinChangeMessage1.response.shopId;
                data.skinId = skinChangeMessage1.response.skinId;
                if (skinChangeMessage1.response.errorCode != ErrorCode.ERROR_OK)
                {
                    data.isSuccess = false;
                    UnityEngine.Debug.LogError("更换皮肤失败！错误代码：" + skinChangeMessage1.response.errorCode);
                }
                else
                {
                    data.isSuccess = true;
                    UnityEngine.Debug.Log("更换皮肤成功！" + skinChangeMessage1.response.shopId + " : " + skinChangeMessage1.response.skinId);
                }

                // The reply is sent after both outcomes, so listeners must check isSuccess or
                // errorCode.
                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_ShopObjectChangeSkin(data));
            });
        }
    }
}
