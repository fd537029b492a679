
/*
 * Value record for a recharge tier, with integer counts and rate, string price and productID, and
 * a Struct_Burst2Int for giveItem.
 */
namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public struct RechargeInfoStruct
    {
        public int id;
        public int rechargedCount;
        public int damondNum;
        public int rate;
        public int firstNum;
        public Struct_Burst2Int giveItem;
        public string price;
        public string productID;
    }
}
