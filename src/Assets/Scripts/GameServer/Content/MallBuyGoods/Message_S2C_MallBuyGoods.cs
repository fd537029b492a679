/*
 * Server-to-client, non-notify purchase reply under the S2C_MallBuyGoods ID; it takes any object
 * as data, and Command_S2C_MallBuyGoods casts it back.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.MallBuyGoods
{
    public class Message_S2C_MallBuyGoods : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_MallBuyGoods; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_MallBuyGoods(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
