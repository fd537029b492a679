/*
 * Final step of the focus round trip: takes the S2C focus data out of the message and hands it to
 * ServerManager.DoneCallBack under the S2C_GameFocus ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameFocus
{
    public class Command_S2C_GameFocus : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            UD.Single.TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_GameFocus, GetData(message));
        }

        /// <summary>
        /// Expects a Message_S2C_GameFocus; for any other message, msg is null and reading Data
        /// throws.
        /// </summary>
        private Data_S2C_GameFocus GetData(IMessage message)
        {
            Message_S2C_GameFocus msg = message as Message_S2C_GameFocus;
            return msg.Data as Data_S2C_GameFocus;
        }
    }
}
