/*
 * Exchanges points for an item, either through a local handler or through the server. In
 * single-player mode, or with SimulateServer true, ClientCommand_C2S_RedeemItemByResource receives
 * the message. Otherwise itemId and count go out in a RedeemItemByResourceRequest. The callback
 * fills a Data_S2C_RedeemItemByResource and sends it as Message_S2C_RedeemItemByResource through
 * ServerManager.SendMessage.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using LorroVo.Network;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.RedeemItemByResource
{
    /// <summary>
    /// 使用积分兑换物品
    /// </summary>
    public class Command_C2S_RedeemItemByResource : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Same as IsSingleType || SimulateServer.
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                var commad = new ClientCommand_C2S_RedeemItemByResource();
                commad.Excute(message);
            }
            else
            {
                var data = message.Data as Data_C2S_RedeemItemByResource;
                var requestMsg = new RedeemItemByResourceMessage();
                requestMsg.request = new RedeemItemByResourceRequest();
                requestMsg.request.itemId = data.itemId;
                requestMsg.request.count = data.count;
                NetworkManager.GameChannelCall(requestMsg, (packet) =>
                {
                    var responseMsg = packet as RedeemItemByResourceMessage;
                    var resultData = new Data_S2C_RedeemItemByResource();
                    // Every code other than ERROR_OK is logged and marks the result as failed, but
                    // the result message is still sent afterwards.
                    if (responseMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        resultData.isSuccess = false;
                        UnityEngine.Debug.LogError("兑换道具失败！错误代码：" + responseMsg.response.errorCode.ToString());
                        // Only ERROR_ITEM_EXCEED and ERROR_HP_EXCEED produce rolling text. The
                        // enum name from ToString is used as the LanguageManager key for that
                        // text.
                        if (responseMsg.response.errorCode == ErrorCode.ERROR_ITEM_EXCEED || responseMsg.response.errorCode == ErrorCode.ERROR_HP_EXCEED)
                        {
                            Assets.Scripts.UI.UIManager.Instance.ShowRollWord(UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr(responseMsg.response.errorCode.ToString()));
                        }
                    }
                    else
                    {
                        resultData.isSuccess = true;
                    }
                    // The item id and count are taken from the response, not the request, on both
                    // success and failure.
                    resultData.itemId = responseMsg.response.itemId;
                    resultData.count = responseMsg.response.count;
                    ServerManager.Instance.SendMessage(new Message_S2C_RedeemItemByResource(resultData));
                });
            }
        }
    }

    internal class ClientCommand_C2S_RedeemItemByResource : ICommand
    {

        public void Excute(IMessage message)
        {
            var data = message.Data as Data_C2S_RedeemItemByResource;

        }
    }
}
