/*
 * Asks the game server to update order data. On an ERROR_OK reply it copies
 * orderData.nextGenerateTime and orderData.nextUpdateTime onto GameDataManager's GetDataOrderInfo;
 * a failing code is logged and leaves both values unchanged. No mask is shown and no local S2C
 * message is posted. In single mode or with SimulateServer set, ClientCommand_C2S_UpdateOrderData
 * takes the message and no request is sent.
 */
using ProtoBuf;
using LorroVo.Network.Proto;
using LorroVo.Network;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Content.UpdateOrderData
{
	public class Command_C2S_UpdateOrderData : CommandBase
	{
		protected override void DoExcute(IMessage message)
		{
			if (UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType || (!UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
	        {
	            ClientCommand_C2S_UpdateOrderData c = new ClientCommand_C2S_UpdateOrderData();
	            c.Excute(message);
	            return;
	        }

			//获取数据
			var mData = message.Data;

			{
			    // The request is sent empty; the surrounding block only limits the scope of msg
			    // and request.
			    UpdateOrderDataMessage msg = new UpdateOrderDataMessage();
			    UpdateOrderDataRequest request = new UpdateOrderDataRequest();
			    //请求参数
			    msg.request = request;
			    //发送游戏区消息
			    NetworkManager.GameChannelCall(msg, delegate(IExtensible packet)
			    {
				    //响应消息转化
				    UpdateOrderDataMessage messageResponse = packet as UpdateOrderDataMessage;

				    if (messageResponse.response.errorCode != ErrorCode.ERROR_OK){
	                    Debug.LogError("更新订单失败！错误代码："+messageResponse.response.errorCode);
					    return;
				    }

					//刷新订单数据
					TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo.nextGenerateTime=messageResponse.response.orderData.nextGenerateTime;
					// These two fields are the only ones this handler writes on GetDataOrderInfo,
					// and both come from the same reply.
					TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo.nextUpdateTime=messageResponse.response.orderData.nextUpdateTime;
					Debug.Log("更新订单成功！");
			    });
			}
		}
	}

	class ClientCommand_C2S_UpdateOrderData : ICommand
	{
	    public void Excute(IMessage message)
	    {
	        var data = message.Data;
	    }
	}
}
