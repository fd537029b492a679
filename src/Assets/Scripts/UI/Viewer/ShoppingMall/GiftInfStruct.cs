/*
 * Value record for a gift package, with integer ids, times and counts, a string price and product
 * id, and an items array shared by copies.
 */
namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public struct GiftInfStruct
    {
        public int id;
        public int openTime;
        public int closeTime;
        public int buyCount;
        public string price;
        public int type;
        public int buyTimes;
        public string image;
        public string productId;
        public string[] items;
    }
}
