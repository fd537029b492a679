namespace Assets.Scripts.kitchensPanelNew
{
    /// <summary>
    /// One food of the clear mode customer's row: its place in the row (index, which also names the
    /// slot showing it) and the food id.
    /// </summary>
    public class FoodItem
    {
        public int index;
        public string foodid;

        public FoodItem(int index, string foodid)
        {
            this.index = index;
            this.foodid = foodid;
        }
    }
}
