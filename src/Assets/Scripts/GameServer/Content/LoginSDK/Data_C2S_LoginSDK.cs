/*
 * SDK login credentials. Account and Token become account and token of Data_C2S_LoginServer.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.LoginSDK
{
    public class Data_C2S_LoginSDK : IData
    {
        public string Account;
        public string Token;
    }
}
