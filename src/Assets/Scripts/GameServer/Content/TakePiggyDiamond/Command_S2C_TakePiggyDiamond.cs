/*
 * Handles the S2C_TakePiggyDiamond message by taking its Data_S2C_TakePiggyDiamond and passing it,
 * with the message ID, to ServerManager.DoneCallBack.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakePiggyDiamond
{
    public class Command_S2C_TakePiggyDiamond : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_TakePiggyDiamond, GetData(message));
        }

        Data_S2C_TakePiggyDiamond GetData(IMessage message)
        {
            // Any other message type gives null from the as-cast, and reading Data then throws.
            return (message as Message_S2C_TakePiggyDiamond).Data as Data_S2C_TakePiggyDiamond;
        }
    }
}
