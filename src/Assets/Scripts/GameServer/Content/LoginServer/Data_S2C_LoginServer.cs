/*
 * Login result copied from Proto.LoginResponse, with currentTime mapped to currenttime and newFlag
 * to isnewplayer.
 */
using Assets.Scripts.GameServer.Interface;
using Proto = LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.LoginServer
{
    public class Data_S2C_LoginServer : IData
    {
        public long uid;
        public long currenttime;
        public bool isnewplayer;
        public string account;
        public string token;

        public Data_S2C_LoginServer(Proto.LoginResponse response)
        {
            this.uid = response.uid;
            this.currenttime = response.currentTime;
            this.isnewplayer = response.newFlag;
            this.account = response.account;
            this.token = response.token;
        }

        /// <summary>
        /// Leaves every field at its default: 0 for the longs, false for the flag, and null for the
        /// strings.
        /// </summary>
        public Data_S2C_LoginServer()
        {
        }
    }
}
