/*
 * Client-to-server message that asks to buy a building item from a shop. It reports the
 * C2S_BuyBuilding ID, IsC2S true and IsNotify false, and wraps a Data_C2S_BuyBuilding payload,
 * which may be null.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.BuyBuilding
{
    public class Message_C2S_BuyBuilding : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.C2S_BuyBuilding; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        /// <summary>
        /// 行购买商店内的建筑物品
        /// </summary>
        /// <param name="sourceData"></param>
        public Message_C2S_BuyBuilding(Data_C2S_BuyBuilding sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
