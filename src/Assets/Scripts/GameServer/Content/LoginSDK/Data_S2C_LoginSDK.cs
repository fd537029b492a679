/*
 * SDK login result payload holding Uid and ServerTimeStamp as 64-bit values.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.LoginSDK
{
    public class Data_S2C_LoginSDK : IData
    {
        public long Uid;
        public long ServerTimeStamp;
    }
}
