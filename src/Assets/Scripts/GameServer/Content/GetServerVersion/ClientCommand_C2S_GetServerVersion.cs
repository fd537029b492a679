/*
 * Answers a version request locally: it builds a Data_S2C_GetServerVersion whose Version is
 * PackageSetting.clientversion and sends it through ServerManager as Message_S2C_GetServerVersion.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameSetting;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.GetServerVersion
{
    class ClientCommand_C2S_GetServerVersion : ICommand
    {
        public void Excute(IMessage message)
        {
            IData sourceData = (IData)message.Data;

            Data_S2C_GetServerVersion data = new Data_S2C_GetServerVersion();
            data.Version = PackageSetting.clientversion;
            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GetServerVersion(data));
        }
    }
}
