/*
 * Skin unlock result. The ids come from the server response, and isSuccess is true only when
 * errorCode is ERROR_OK.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock
{
    public class Data_S2C_ShopObjectSkinUnlock : IData
    {
        public ErrorCode errorCode;
        public int shopId;
        public int skinId;
        public bool isSuccess;
    }
}
