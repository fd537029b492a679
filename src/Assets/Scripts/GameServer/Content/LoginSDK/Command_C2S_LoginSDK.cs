/*
 * Turns an SDK login into a server login. Because SimulateServer is overridden to true, the local
 * branch is always taken. It first initialises NetworkBridgeManager with StaticData.ServerRootUrl.
 * The client command then copies Account and Token into Data_C2S_LoginServer and sends a
 * Message_C2S_LoginServer through ServerManager.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Content.LoginServer;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.LoginSDK
{
    public class Command_C2S_LoginSDK : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType ||
                (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                // Runs before the client command, so the bridge already has its root URL when the
                // server login message is sent.
                TSingle<Network.NetworkBridgeManager>.Instance.Init(StaticData.ServerRootUrl);
                ClientCommand_C2S_LoginSDK clientCommand = new ClientCommand_C2S_LoginSDK();
                clientCommand.Excute(message);
            }
            else
            {
                Data_C2S_LoginSDK data = message.Data as Data_C2S_LoginSDK;
            }
        }

        protected override bool SimulateServer => true;
    }

    class ClientCommand_C2S_LoginSDK : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_LoginSDK data = message.Data as Data_C2S_LoginSDK;

            // Only Account and Token are carried over, renamed to the lower-case account and token
            // fields.
            Data_C2S_LoginServer data_C2S_LoginServer = new Data_C2S_LoginServer();
            data_C2S_LoginServer.account = data.Account;
            data_C2S_LoginServer.token = data.Token;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_LoginServer(data_C2S_LoginServer));
        }
    }
}
