/*
 * Skin change result. The ids are copied from the server response, and isSuccess is true only when
 * errorCode is ERROR_OK.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.ShopObjectChangeSkin
{
    public class Data_S2C_ShopObjectChangeSkin : IData
    {
        public int shopId;
        public int skinId;
        public int objectId;
        public ErrorCode errorCode;
        public bool isSuccess;
    }
}
