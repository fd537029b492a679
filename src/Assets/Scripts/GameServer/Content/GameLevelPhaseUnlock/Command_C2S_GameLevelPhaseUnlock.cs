/*
 * Sends a phase unlock request for a chapter, either to the local handler or over the game channel
 * without a mask. The reply becomes a Data_S2C_GameLevelPhaseUnlock. On failure it is built from
 * the error code name, on success from the full response. Either way it is posted to ServerManager
 * as an S2C phase unlock message.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock
{
    public class Command_C2S_GameLevelPhaseUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Reduces to IsSingleType || SimulateServer.
            if (UD.Single.TSingle<ServerManager>.Instance.IsSingleType ||
                (!UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GameLevelPhaseUnlock clientCommand = new ClientCommand_C2S_GameLevelPhaseUnlock();
                clientCommand.Excute(message);
            }
            else
            {
                Data_C2S_GameLevelPhaseUnlock sendData = message.Data as Data_C2S_GameLevelPhaseUnlock;
                GameLevelPhaseUnlockMessage msg = new GameLevelPhaseUnlockMessage();
                GameLevelPhaseUnlockRequest request = new GameLevelPhaseUnlockRequest();
				request.chapterId = sendData.chapterId;
				// The request field is phaseId; the client data holds the same value as tageId.
				request.phaseId = sendData.tageId;
                msg.request = request;
                NetworkManager.GameChannelCall(msg, (IExtensible packet) =>
                {
                    GameLevelPhaseUnlockMessage recvMsgTemp = packet as GameLevelPhaseUnlockMessage;
                    // The return ends the callback after posting the error message, so exactly one
                    // S2C message goes out per reply.
                    if (recvMsgTemp.response.errorCode != ErrorCode.ERROR_OK)
                    {
                            Data_S2C_GameLevelPhaseUnlock recv0 = new Data_S2C_GameLevelPhaseUnlock(recvMsgTemp.response.errorCode.ToString());
                        UD.Single.TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GameLevelPhaseUnlock(recv0));
                        //error
                        return;
                    }
                        // Success path: the chapter, phase and gift IDs all come from the
                        // response.
                        Data_S2C_GameLevelPhaseUnlock recv = new Data_S2C_GameLevelPhaseUnlock(recvMsgTemp.response);
                    UD.Single.TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GameLevelPhaseUnlock(recv));
                }
                );
            }
        }
    }
}
