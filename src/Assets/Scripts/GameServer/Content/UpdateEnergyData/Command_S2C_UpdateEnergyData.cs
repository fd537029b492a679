/*
 * Handles the energy-data reply on the client. DoExcute extracts the Data_S2C_UpdateEnergyData
 * from the message and passes it to ServerManager.DoneCallBack under the S2C_UpdateEnergyData ID.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Content.UpdateEnergyData
{
    /// <summary>
    /// Server to Client
    /// </summary>
    public class Command_S2C_UpdateEnergyData : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_UpdateEnergyData, GetData(message));
        }

        /// <summary>
        /// 获取服务器返回数据
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private Data_S2C_UpdateEnergyData GetData(IMessage message)
        {
            // Requires a Message_S2C_UpdateEnergyData, since a null or other message throws on the
            // member access. A Data of another type yields null.
            return (message as Message_S2C_UpdateEnergyData).Data as Data_S2C_UpdateEnergyData;
        }
    }
}
