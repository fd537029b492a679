/*
 * Last step of the phase unlock round trip: takes the S2C data out of the message and passes it to
 * ServerManager.DoneCallBack under the S2C_GameLevelPhaseUnlock ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock
{
    public class Command_S2C_GameLevelPhaseUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            UD.Single.TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_GameLevelPhaseUnlock, GetData(message));
        }

        /// <summary>
        /// Expects a Message_S2C_GameLevelPhaseUnlock; any other message makes msg null, and
        /// reading Data throws.
        /// </summary>
        private Data_S2C_GameLevelPhaseUnlock GetData(IMessage message)
        {
            Message_S2C_GameLevelPhaseUnlock msg = message as Message_S2C_GameLevelPhaseUnlock;
            return msg.Data as Data_S2C_GameLevelPhaseUnlock;
        }
    }
}
