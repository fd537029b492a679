/*
 * Standalone handling of a pay-order check: it answers at once by sending, through
 * ServerManager.SendMessage, a Message_S2C_CheckPayOrder built with null data instead of a
 * Data_S2C_CheckPayOrder.
 */
namespace Assets.Scripts.GameServer.Content.CheckPayOrder
{
    using Assets.Scripts.GameServer.Interface;
    using UDCore.UD.Single;

    internal class ClientCommand_C2S_CheckPayOrder : ICommand
    {
        public void Excute(IMessage message)
        {
            //走这里代表单机版，全部客户端处理
            Data_C2S_CheckPayOrder data = message.Data as Data_C2S_CheckPayOrder;


            Message_S2C_CheckPayOrder msgBack = new Message_S2C_CheckPayOrder(null);
            TSingle<ServerManager>.Instance.SendMessage(msgBack);
        }
    }
}
