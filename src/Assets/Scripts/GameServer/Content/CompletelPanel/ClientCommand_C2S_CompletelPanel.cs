/*
 * Standalone handling of level completion: it replies at once with a Message_S2C_CompletelPanel
 * carrying null data. No level stats or results come back on this path, and the mask is not
 * raised.
 */
namespace Assets.Scripts.GameServer.Content.CompletelPanel
{
    using global::System.Collections.Generic;
    using Assets.Scripts.GameServer.Interface;
    using LorroVo.Network.Proto;
    using UDCore.UD.Single;

    internal class ClientCommand_C2S_CompletelPanel : ICommand
    {
        public void Excute(IMessage message)
        {
            //走这里代表单机版，全部客户端处理
            Data_C2S_CompletelPanel data = message.Data as Data_C2S_CompletelPanel;

            Message_S2C_CompletelPanel msgBack = new Message_S2C_CompletelPanel(null);
            TSingle<ServerManager>.Instance.SendMessage(msgBack);
        }
    }
}
