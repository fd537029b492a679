/*
 * Holds the sign-in outcome and the sign type echoed back in the server reply.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.SignIn
{
    public class Data_S2C_SignIn : IData
    {
        public bool isSuccess;

        public int signType;
    }
}
