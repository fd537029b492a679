/*
 * Runs the mall purchase locally, in single or simulated-server mode, by reading the message data
 * as Data_C2S_MallBuyGoods.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Unity;
using UDCore.UD.Single;
namespace Assets.Scripts.GameServer.Content.MallBuyGoods
{
    class ClientCommand_C2S_MallBuyGoods : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_MallBuyGoods msgData = message.Data as Data_C2S_MallBuyGoods;
        }
    }
}
