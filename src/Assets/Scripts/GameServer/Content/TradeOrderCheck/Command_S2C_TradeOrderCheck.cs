/*
 * Handles the S2C_TradeOrderCheck message by taking its Data_S2C_TradeOrderCheck and passing it,
 * with the message ID, to ServerManager.DoneCallBack.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TradeOrderCheck
{
    public class Command_S2C_TradeOrderCheck : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_TradeOrderCheck, GetData(message));
        }

        Data_S2C_TradeOrderCheck GetData(IMessage message)
        {
            // Another message type yields null from the as-cast, and reading Data then throws.
            return (message as Message_S2C_TradeOrderCheck).Data as Data_S2C_TradeOrderCheck;
        }
    }
}
