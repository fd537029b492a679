/*
 * Handles the local S2C_UpdateOrderData message by unwrapping its Data_S2C_UpdateOrderData payload
 * and passing it to ServerManager.DoneCallBack under the S2C_UpdateOrderData ID. GetData yields
 * null when Data holds another type.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateOrderData
{
	public class Command_S2C_UpdateOrderData : CommandBase
	{

		protected override void DoExcute(IMessage message)
		{
			TSingle<ServerManager>.Instance.DoneCallBack(MessageRegister.EnumMessageID.S2C_UpdateOrderData, GetData(message));
		}

		Data_S2C_UpdateOrderData GetData(IMessage message)
		{
			return (message as Message_S2C_UpdateOrderData).Data as Data_S2C_UpdateOrderData;
		}
	}
}
