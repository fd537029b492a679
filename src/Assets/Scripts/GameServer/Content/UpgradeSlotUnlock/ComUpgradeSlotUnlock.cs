/*
 * Asks the game server to unlock a counter in a chapter and delivers the outcome as
 * Data_S2C_UpgradeSlotUnlock. The C2S command runs a local command in single mode or when
 * SimulateServer holds. Otherwise it sends a GameLevelCounterUnlockMessage and, in the callback,
 * sends Message_S2C_UpgradeSlotUnlock through ServerManager. Command_S2C_UpgradeSlotUnlock then
 * hands that data to DoneCallBack under the S2C_UpgradeSlotUnlock ID. No mask is shown around this
 * call.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore.UD.Single;


namespace Assets.Scripts.GameServer.Content.UpgradeSlotUnlock
{
    #region C2S
    public class Command_C2S_UpgradeSlotUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // SimulateServer is not overridden here, so CommandBase decides its value.
            if (TSingle<ServerManager>.Instance.IsSingleType
                || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_UpgradeSlotUnlock cmd = new ClientCommand_C2S_UpgradeSlotUnlock();
                cmd.Excute(message);
                return;
            }
            Data_C2S_UpgradeSlotUnlock data = message.Data as Data_C2S_UpgradeSlotUnlock;

            GameLevelCounterUnlockMessage msg = new GameLevelCounterUnlockMessage();
            GameLevelCounterUnlockRequest request = new GameLevelCounterUnlockRequest();
            request.chapterId = data.chapterId;
            // The request's upgradeId is sent as counterId; the reply's counterId comes back as
            // UpgradeId.
            request.counterId = data.upgradeId;
            msg.request = request;
            NetworkManager.GameChannelCall(msg, (packet) =>
            {
                GameLevelCounterUnlockMessage recData = (packet as GameLevelCounterUnlockMessage);
                // Only ERROR_OK counts as success; every other code is passed on by name.
                if (recData.response.errorCode != ErrorCode.ERROR_OK)
                {
                    // The error constructor leaves ChapterId and UpgradeId at 0, so on failure the
                    // reply does not say which counter was asked for.
                    Data_S2C_UpgradeSlotUnlock returnData = new Data_S2C_UpgradeSlotUnlock(recData.response.errorCode.ToString());
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpgradeSlotUnlock(returnData));
                }
                else
                {
                    Data_S2C_UpgradeSlotUnlock returnData = new Data_S2C_UpgradeSlotUnlock(recData.response);
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpgradeSlotUnlock(returnData));
                }
            });
        }
    }
    class ClientCommand_C2S_UpgradeSlotUnlock : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }
    #endregion
    #region S2C
    public class Command_S2C_UpgradeSlotUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpgradeSlotUnlock, GetData(message));
        }
        Data_S2C_UpgradeSlotUnlock GetData(IMessage message)
        {
            // Throws InvalidCastException for any other message type.
            Message_S2C_UpgradeSlotUnlock msg = (Message_S2C_UpgradeSlotUnlock)message;
            return msg.Data as Data_S2C_UpgradeSlotUnlock;
        }
    }
    #endregion
}
