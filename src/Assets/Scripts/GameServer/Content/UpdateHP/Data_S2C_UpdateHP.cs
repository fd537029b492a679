/*
 * HP update reply holding only whether the server returned ERROR_OK.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.UpdateHP
{
    public class Data_S2C_UpdateHP : IData
    {
        public bool isSuccess;
    }
}
