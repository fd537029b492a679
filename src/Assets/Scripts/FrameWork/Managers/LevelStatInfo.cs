namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// An item used in a level: item id and how many.
    /// </summary>
    public class UseItemInfo
    {
        public int Id;
        public int Count;
    }

    /// <summary>
    /// A food served in a level: food id and how many times.
    /// </summary>
    public class UseFoodInfo
    {
        public int FoodId;
        public int FoodCount;
    }

    /// <summary>
    /// A customer served in a level: customer id and how many times.
    /// </summary>
    public class UseCustomerInfo
    {
        public int CustomerId;
        public int CustomerCount;
    }

    /// <summary>
    /// A combo reached in a level: combo id and how many times.
    /// </summary>
    public class UseComboInfo
    {
        public int ComboId;
        public int ComboCount;
    }

    /// <summary>
    /// An order left unserved in a level: the ordered food id, the customer and a count.
    /// </summary>
    public class OrderStateInfo
    {
        public int OrderId;
        public int CustomerId;
        public int Count;
    }
}
