/*
 * Fills one row of food entries, handing each child slot the shared food space and a flat item
 * index.
 */
using Assets.Scripts.UI.Component;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class FoodItemSlot : UIScrollSlot
    {
        public HandBook_FoodSpace foodSpace;

        public System.Collections.Generic.List<IllusFoodSlot> _lstFoodSlots = new System.Collections.Generic.List<IllusFoodSlot>();
        [UnityEngine.HideInInspector]
        public int indexId;

        public override void Reset(int index)
        {
            indexId = index;
            for (int i = 0; i < _lstFoodSlots.Count; i++)
            {
                _lstFoodSlots[i].foodSpace = foodSpace;
                // The index is row number times slots per row plus position: with four slots, row
                // 2 covers items 8 to 11.
                _lstFoodSlots[i].Init(indexId * _lstFoodSlots.Count + i);
            }
        }
    }
}
