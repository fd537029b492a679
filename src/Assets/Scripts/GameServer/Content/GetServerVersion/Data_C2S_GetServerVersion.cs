/*
 * Request data for the server version: platform, channel and client version strings.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GetServerVersion
{
    public class Data_C2S_GetServerVersion : IData
    {
        public string Platform;
        public string Channel;
        public string ClientVersion;
    }
}
