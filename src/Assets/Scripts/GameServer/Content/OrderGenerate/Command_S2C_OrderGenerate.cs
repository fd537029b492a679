/*
 * Hands on an order-generate reply by taking its data out of Message_S2C_OrderGenerate and passing
 * it to ServerManager.DoneCallBack under the S2C_OrderGenerate ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.OrderGenerate
{
    public class Command_S2C_OrderGenerate : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_OrderGenerate, GetData(message));
        }

        private Data_S2C_OrderGenerate GetData(IMessage message)
        {
            // Throws if message is not a Message_S2C_OrderGenerate, and yields null if its Data is
            // of another type.
            return (message as Message_S2C_OrderGenerate).Data as Data_S2C_OrderGenerate;
        }
    }
}
