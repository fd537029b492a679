/*
 * Receives a Message_S2C_KitchenToolCutRibbon, such as the one sent from the C2S command's reply
 * callback. It hands the unwrapped payload to ServerManager.DoneCallBack under the
 * S2C_KitchenToolCutRibbon ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.KitchenToolCutRibbon
{
    public class Command_S2C_KitchenToolCutRibbon : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_KitchenToolCutRibbon,GetData(message));
        }

        /// <summary>
        /// Unwraps the payload with two as-casts. The result is null when Data holds a type other
        /// than Data_S2C_KitchenToolCutRibbon.
        /// </summary>
        private Data_S2C_KitchenToolCutRibbon GetData(IMessage message)
        {
            return (message as Message_S2C_KitchenToolCutRibbon).Data as Data_S2C_KitchenToolCutRibbon;
        }
    }
}
