/*
 * Gift kinds: RookieGift is 1 and GrowthGift follows as 2, which leaves 0 unnamed.
 */
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.NotiveGift
{
    public enum GiftType
    {
        RookieGift=1,
        GrowthGift
    }
}
