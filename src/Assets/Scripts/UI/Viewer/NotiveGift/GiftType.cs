using Assets.Scripts.GameServer.Content.ShoppingMall;
using Assets.Scripts.UI.Managers;
using Assets.Scripts.UI.Panels;
using Assets.Scripts.UI.ViewItems;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.NotiveGift
{
    /// <summary>
    /// GrowthGift takes 2 implicitly, the value after RookieGift = 1.
    /// </summary>
    public enum GiftType
    {
        RookieGift=1,
        GrowthGift
    }
}
