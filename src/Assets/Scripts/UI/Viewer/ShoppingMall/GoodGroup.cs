/*
 * Value record for goods sold in groups, holding the count and integer price per group and a price
 * type.
 */
namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public struct GoodGroup
    {
        public int id;

        public int goodID;

        public int numPerGroup;

        public int pricePerGroup;

        public string iconStr;

        public int priceType;
    }
}
