namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// An item id and a count: a cost, a reward or a stack in the bag.
    /// </summary>
    public class ItemFrameWork
    {
        public int itemId;
        public int itemNum;
    }
}
