/*
 * Purchase result that holds a success flag, the reply's error code, the shop ID as text and the
 * object ID.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.BuyBuilding
{
    public class Data_S2C_BuyBuilding : IData
    {
        public bool isSuccess;
        public ErrorCode errorCode;
        public string sceneName;
        public int objID;
    }
}
