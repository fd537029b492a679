/*
 * Turns a request to unlock a side story within a chapter into a game-channel call and routes the
 * reply back as an S2C message. Command_C2S_GameLevelSideUnlock either hands the message to the
 * local client command, or copies the chapter and side ids into a protobuf request. The callback
 * of that request wraps either the error code text or the whole response in
 * Data_S2C_GameLevelSideUnlock and posts it through ServerManager.SendMessage.
 * Command_S2C_GameLevelSideUnlock then unwraps that data and passes it to DoneCallBack under
 * S2C_GameLevelSideUnlock.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.GameLevelSideUnlock
{
    /// <summary>
    /// 关卡中支线剧情解锁
    /// </summary>
    public class Command_C2S_GameLevelSideUnlock
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The condition reduces to IsSingleType or SimulateServer. For example, an online
            // session with SimulateServer true still takes this local branch, and the return skips
            // the network request.
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GameLevelSideUnlock cmd = new ClientCommand_C2S_GameLevelSideUnlock();
                cmd.Excute(message);
                return;
            }


            Data_C2S_GameLevelSideUnlock msg = message.Data as Data_C2S_GameLevelSideUnlock;

            GameLevelSideUnlockMessage netPacket = new GameLevelSideUnlockMessage();

            GameLevelSideUnlockRequest request = new GameLevelSideUnlockRequest();
            request.chapterId = msg.chapterId;
            // The data field siderId feeds the protobuf field sideId.
            request.sideId = msg.siderId;

            netPacket.request = request;

            NetworkManager.GameChannelCall(netPacket, (ProtoBuf.IExtensible packet) => {
                var result_packet = packet as GameLevelSideUnlockMessage;

                // Both branches send an S2C message, so whoever waits on DoneCallBack is answered
                // whether the server accepted the unlock or not.
                if (result_packet.response.errorCode != ErrorCode.ERROR_OK)
                {
                    Data_S2C_GameLevelSideUnlock data = new Data_S2C_GameLevelSideUnlock(result_packet.response.errorCode.ToString());
                    ServerManager.Instance.SendMessage(new Message_S2C_GameLevelSideUnlock(data));
                }
                else
                {
                    Data_S2C_GameLevelSideUnlock data = new Data_S2C_GameLevelSideUnlock(result_packet.response);
                    ServerManager.Instance.SendMessage(new Message_S2C_GameLevelSideUnlock(data));
                }
            });
            
        }
    }

    internal class ClientCommand_C2S_GameLevelSideUnlock
        : ICommand
    {
        public void Excute(IMessage message)
        {
            object msg = message.Data;
        }
    }
 
    /// <summary>
    /// 关卡中支线剧情解锁
    /// </summary>
    public class Command_S2C_GameLevelSideUnlock
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(MessageRegister.EnumMessageID.S2C_GameLevelSideUnlock, GetData(message));
        }

        Data_S2C_GameLevelSideUnlock GetData(IMessage message)
        {
            // The incoming message must be a Message_S2C_GameLevelSideUnlock; for any other type
            // msg is null and reading Data throws.
            Message_S2C_GameLevelSideUnlock msg = message as Message_S2C_GameLevelSideUnlock;
            return msg.Data as Data_S2C_GameLevelSideUnlock;
        }
    }

    /// <summary>
    /// 关卡中支线剧情解锁
    /// </summary>
    public class Data_C2S_GameLevelSideUnlock
        : IData
    {
        public int chapterId;
        public int siderId;
    }
}
