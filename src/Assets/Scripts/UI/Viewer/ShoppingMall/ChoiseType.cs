/*
 * Shopping mall categories numbered 0 to 3: diamond, item, timeFavorable and gift.
 */
namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public enum ChoiseType
    {
        diamond = 0,
        item = 1,
        timeFavorable = 2,
        gift = 3,
    }
}
