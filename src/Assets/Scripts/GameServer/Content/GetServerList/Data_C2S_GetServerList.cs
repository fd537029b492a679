/*
 * Defines the server-list request payload, which is the URL to fetch, and the response payload:
 * servers keyed by name, plus their names in order for display options. It also defines
 * ServerInfo, the per-server record filled from JSON.
 */
using Assets.Scripts.GameServer.Interface;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.GetServerList
{
    //客户端请求
    public class Data_C2S_GetServerList : IData
    {
        public string url;
    }
    //服务器响应
    public class Data_S2C_GetServerList : IData
    {

        public Dictionary<string, ServerInfo> ServerInfos;
        public List<string> Options;

        /// <summary>
        /// Returns the value of the first entry the dictionary enumerates, or a new blank
        /// ServerInfo when the map is null or empty, so callers never get null.
        /// </summary>
        public ServerInfo GetFirstServerInfo()
        {
            ServerInfo serverInfo = new ServerInfo();
            if (ServerInfos!=null && ServerInfos.Count>0)
            {
                using (var ita = ServerInfos.GetEnumerator())
                {
                    while (ita.MoveNext())
                    {
                        serverInfo = ita.Current.Value;
                        break;
                    }
                }
                return serverInfo;
            }
            return serverInfo;
        }
    }

    public class ServerInfo 
    {
        public int sid;
        public int state;
        public string host;
        public string name;
        public int port;
        public string url;

        /// <summary>
        /// Compares by string value, and two null URLs also count as a match.
        /// </summary>
        public bool IsSave(string savedUrl)
        {
            return url == savedUrl;
        }

        public ServerState GetServerState()
        {
            // The raw int is cast without a range check, so an unknown state gives an unnamed
            // ServerState value.
            return (ServerState)state;
        }
    }
}
