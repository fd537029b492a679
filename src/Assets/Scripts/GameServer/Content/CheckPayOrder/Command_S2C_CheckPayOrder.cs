/*
 * Delivers a pay-order check result by casting the S2C message's data to Data_S2C_CheckPayOrder
 * and passing it to ServerManager.DoneCallBack under S2C_CheckPayOrder.
 */
namespace Assets.Scripts.GameServer.Content.CheckPayOrder
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using Assets.Scripts.GameServer.MessageRegister;
    using UDCore.UD.Single;

    /// <summary>
    /// 返回订单的网络请求数据
    /// </summary>
    public class Command_S2C_CheckPayOrder : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_CheckPayOrder, this.GetData(message));
        }
        //返回数据的具体接口，由cs网络请求返回的数据下发
        private Data_S2C_CheckPayOrder GetData(IMessage message)
        {
            // Returns null whenever the message's data is not a Data_S2C_CheckPayOrder, and that
            // includes a null payload.
            return (message as Message_S2C_CheckPayOrder).Data as Data_S2C_CheckPayOrder;
        }
    }
}
