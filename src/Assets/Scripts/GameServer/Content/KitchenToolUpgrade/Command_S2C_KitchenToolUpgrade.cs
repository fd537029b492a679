/*
 * Receives a Message_S2C_KitchenToolUpgrade and passes its Data_S2C_KitchenToolUpgrade to
 * ServerManager.DoneCallBack under the S2C_KitchenToolUpgrade ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.KitchenToolUpgrade
{
    public class Command_S2C_KitchenToolUpgrade : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_KitchenToolUpgrade,GetData(message));
        }

        /// <summary>
        /// Unwraps the payload with two as-casts. The result is null if Data is not a
        /// Data_S2C_KitchenToolUpgrade.
        /// </summary>
        private Data_S2C_KitchenToolUpgrade GetData(IMessage message)
        {
            return (message as Message_S2C_KitchenToolUpgrade).Data as Data_S2C_KitchenToolUpgrade;
        }
    }
}
