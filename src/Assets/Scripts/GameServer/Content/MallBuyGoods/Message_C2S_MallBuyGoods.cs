/*
 * Client-to-server, non-notify purchase message under the C2S_MallBuyGoods ID; the constructor
 * passes its data, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.MallBuyGoods
{
    public class Message_C2S_MallBuyGoods : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.C2S_MallBuyGoods; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_MallBuyGoods(Data_C2S_MallBuyGoods sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
