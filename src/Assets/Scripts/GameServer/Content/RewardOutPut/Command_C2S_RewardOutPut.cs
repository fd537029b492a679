/*
 * Asks the game server to pay out a shop's accumulated profit, then turns the reply into a
 * Data_S2C_RewardOutPut for the client side. DoExcute parses the request's sceneName as the shop
 * id and calls the game channel. The callback copies the shop id and profit into the reply data.
 * When the server reports success, it also records the new profit time on the shop's cached info
 * in GameDataManager. Finally it hands the reply to ServerManager.SendMessage, whether the claim
 * succeeded or failed.
 */
using UnityEngine;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;
using LorroVo.Network;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.RewardOutPut
{
    public class Command_C2S_RewardOutPut : CommandBase
    {
        /// <summary>
        /// Returning false makes DoExcute build a network request rather than run
        /// ClientCommand_C2S_RewardOutPut.
        /// </summary>
        protected override bool SimulateServer { get { return false; } }

		protected override void DoExcute(IMessage message)
		{
			if (SimulateServer)
			{
				ClientCommand_C2S_RewardOutPut command = new ClientCommand_C2S_RewardOutPut();
				command.Excute(message);
			}
			else
			{
				Data_C2S_RewardOutPut msg = message.Data as Data_C2S_RewardOutPut;
				ShopTakeProfitMessage shopTakeProfitMessage = new ShopTakeProfitMessage();
				shopTakeProfitMessage.request = new ShopTakeProfitRequest();
				// sceneName must hold a decimal integer: "12" becomes shopId 12. int.Parse throws
				// on null or non-numeric text before any call is made.
				shopTakeProfitMessage.request.shopId = int.Parse(msg.sceneName);
				NetworkManager.GameChannelCall(shopTakeProfitMessage, (packet) =>
				{
					ShopTakeProfitMessage shopTakeProfitMessage1 = packet as ShopTakeProfitMessage;

					Data_S2C_RewardOutPut data = new Data_S2C_RewardOutPut();
					// The id comes back as text, so a request for "12" ends up as sceneName "12"
					// in the reply data.
					data.sceneName = shopTakeProfitMessage1.response.shopId.ToString();
					// The profit is copied before the error check, so a failed reply still carries
					// whatever profit value the server sent.
					data.golds = shopTakeProfitMessage1.response.profit;
					if (shopTakeProfitMessage1.response.errorCode != ErrorCode.ERROR_OK)
					{
						data.isSuccess = false;
						Debug.LogError("领取收益失败！错误代码：" + shopTakeProfitMessage1.response.errorCode);
					}
					else
					{
						// Only a successful reply carries the shop's new profit time.
						TSingleBehaviour<GameDataManager>.Instance.GetDataShop.GetShopInfoByID(shopTakeProfitMessage1.response.shopId).ProfitInfo.takeProfitTime =
							shopTakeProfitMessage1.response.takeProfitTime;
						data.isSuccess = true;
						Debug.Log("领取收益成功！" + shopTakeProfitMessage1.response.shopId + " : " + shopTakeProfitMessage1.response.profit);
					}
					// The reply is sent after both outcomes, so the listener learns the result
					// through isSuccess rather than by getting no message.
					TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_RewardOutPut(data));
				});
			}
		}
	}
}
