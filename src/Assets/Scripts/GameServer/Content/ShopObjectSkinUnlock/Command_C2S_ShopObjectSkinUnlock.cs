/*
 * Unlocks a skin for a shop, either locally through ClientCommand_C2S_ShopObjectSkinUnlock or
 * through the game server. The network path sends the shop and skin ids in a
 * ShopObjectSkinUnlockRequest. The callback copies the response ids and error code into a
 * Data_S2C_ShopObjectSkinUnlock, sets isSuccess, and logs. It then sends the data through
 * ServerManager as Message_S2C_ShopObjectSkinUnlock, whatever the outcome.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;
using LorroVo.Network;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock
{
    public class Command_C2S_ShopObjectSkinUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // This equals IsSingleType || SimulateServer; the early return keeps the local path
            // from also sending a network request.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_ShopObjectSkinUnlock command = new ClientCommand_C2S_ShopObjectSkinUnlock();
                command.Excute(message);
                return;
            }

            Data_C2S_ShopObjectSkinUnlock msg = message.Data as Data_C2S_ShopObjectSkinUnlock;
            ShopObjectSkinUnlockMessage skinUnlockMessage = new ShopObjectSkinUnlockMessage();
            skinUnlockMessage.request = new ShopObjectSkinUnlockRequest();
            skinUnlockMessage.request.shopId = msg.shopId;
            skinUnlockMessage.request.skinId = msg.skinId;
            // This log records the outgoing ids before the call, so it appears even if no reply
            // ever arrives.
            UnityEngine.Debug.Log("ShopObjectSkinUnlockMessage:" + skinUnlockMessage.request.shopId + ":" + skinUnlockMessage.request.skinId);
            NetworkManager.GameChannelCall(skinUnlockMessage, (packet) =>
            {
                ShopObjectSkinUnlockMessage skinUnlockMessage1 = packet as ShopObjectSkinUnlockMessage;
                Data_S2C_ShopObjectSkinUnlock data = new Data_S2C_ShopObjectSkinUnlock();
                // The ids come from the response, not the request, and are copied before the error
                // check.
                data.shopId = skinUnlockMessage1.response.shopId;
                data.skinId = skinUnlockMessage1.response.skinId;
                data.errorCode = skinUnlockMessage1.response.errorCode;
                if (skinUnlockMessage1.response.errorCode!=ErrorCode.ERROR_OK)
                {
                    data.isSuccess = false;
                    UnityEngine.Debug.LogError("解锁皮肤失败！错误代码：" + skinUnlockMessage1.response.errorCode);
                }
                else
                {
                    data.isSuccess = true;
                    UnityEngine.Debug.Log("解锁皮肤成功！"+ skinUnlockMessage1.response.shopId+" : "+ skinUnlockMessage1.response.skinId);
                }

                // The reply is sent after both outcomes; listeners tell them apart by isSuccess or
                // errorCode.
                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_ShopObjectSkinUnlock(data));
            });
        }
    }
}
