/*
 * Routes sale data update commands. The C2S command takes a local path in single mode or when
 * SimulateServer is set. The S2C command hands the reply data to ServerManager.DoneCallBack under
 * the S2C_UpdateSaleData ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateSaleData
{
    #region C2S
    public class Command_C2S_UpdateSaleData : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // SimulateServer is not overridden here, so its value comes from CommandBase; when
            // neither condition holds, DoExcute returns with no further step.
            if (TSingle<ServerManager>.Instance.IsSingleType
                || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_UpdateSaleData cmd = new ClientCommand_C2S_UpdateSaleData();
                cmd.Excute(message);
                return;
            }
        }
    }
    class ClientCommand_C2S_UpdateSaleData : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }
    #endregion
    #region S2C
    public class Command_S2C_UpdateSaleData : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpdateSaleData, GetData(message));
        }
        Data_S2C_UpdateSaleData GetData(IMessage message)
        {
            // The direct cast throws InvalidCastException for any other message type, whereas the
            // as below yields null if Data is not Data_S2C_UpdateSaleData.
            Message_S2C_UpdateSaleData msg = (Message_S2C_UpdateSaleData)message;
            return msg.Data as Data_S2C_UpdateSaleData;
        }
    }
    #endregion
}
