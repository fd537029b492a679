/*
 * Server-to-client message carrying a building-purchase result under the S2C_BuyBuilding ID. The
 * constructor accepts any object, but Command_S2C_BuyBuilding reads the payload as
 * Data_S2C_BuyBuilding.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.BuyBuilding
{
    public class Message_S2C_BuyBuilding : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_BuyBuilding; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        /// <summary>
        /// 行购买商店内的建筑物品
        /// </summary>
        /// <param name="sourceData"></param>
        public Message_S2C_BuyBuilding(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
