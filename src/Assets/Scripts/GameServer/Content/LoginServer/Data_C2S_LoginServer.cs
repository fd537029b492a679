/*
 * Server login credentials, copied into LoginRequest.account and LoginRequest.token.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.LoginServer
{
    public class Data_C2S_LoginServer : IData
    {
        public string account;
        public string token;
    }
}
