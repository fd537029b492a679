/*
 * Carries the sign type that Command_C2S_SignIn sends as the request type.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SignIn
{
    public class Data_C2S_SignIn : IData
    {
        public int signType;
    }
}
