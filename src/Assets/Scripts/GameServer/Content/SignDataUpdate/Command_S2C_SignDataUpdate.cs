/*
 * Delivers a sign data update to whatever waits on S2C_SignDataUpdate by passing the message's
 * Data_S2C_SignDataUpdate to ServerManager.DoneCallBack.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.SignDataUpdate
{
    public class Command_S2C_SignDataUpdate : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_SignDataUpdate, GetData(message));
        }
        /// <summary>
        /// Both as casts give null on a type mismatch; a mismatched message throws when .Data is
        /// read.
        /// </summary>
        private Data_S2C_SignDataUpdate GetData(IMessage message)
        {
            return (message as Message_S2C_SignDataUpdate).Data as Data_S2C_SignDataUpdate;
        }
    }
}
