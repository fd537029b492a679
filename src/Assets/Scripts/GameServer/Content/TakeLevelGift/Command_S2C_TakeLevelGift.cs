/*
 * Handles the S2C_TakeLevelGift message by pulling out its Data_S2C_TakeLevelGift and passing it,
 * with the matching message ID, to ServerManager.DoneCallBack.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakeLevelGift
{
    public class Command_S2C_TakeLevelGift : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_TakeLevelGift, GetData(message));
        }

        Data_S2C_TakeLevelGift GetData(IMessage message)
        {
            // A message of another type makes the as-cast null, and reading Data then throws.
            return (message as Message_S2C_TakeLevelGift).Data as Data_S2C_TakeLevelGift;
        }
    }
}
