
/*
 * Value record for a time-limited offer; prices are strings while id and closeTime are integers,
 * and copies share the same items array.
 */
namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public struct FavorableInfStruct
    {
        public int id;

        public string fullPrice;

        public string price;

        public string imgStr;

        public string productID;

        public string desc;

        public int closeTime;

        public bool isBuyed;

        public string[] items;
    }
}
