/*
 * Last step of the customer unlock round trip: takes the S2C data out of the message and passes it
 * to ServerManager.DoneCallBack under the S2C_GameLevelCustomerUnlock ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UnityEngine;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock
{
    public class Command_S2C_GameLevelCustomerUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            UD.Single.TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_GameLevelCustomerUnlock, GetData(message));
        }

        /// <summary>
        /// Expects a Message_S2C_GameLevelCustomerUnlock; any other message makes msg null, and
        /// reading Data throws.
        /// </summary>
        private Data_S2C_GameLevelCustomerUnlock GetData(IMessage message)
        {
            Message_S2C_GameLevelCustomerUnlock msg = message as Message_S2C_GameLevelCustomerUnlock;
            return msg.Data as Data_S2C_GameLevelCustomerUnlock;
        }
    }
}
