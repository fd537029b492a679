namespace Assets.Scripts.KitchensLevelWindow
{
    /// <summary>
    /// Reason a special level ended. NONE is 0 so that a default value means no ending has happened
    /// yet.
    /// </summary>
    public enum SpecialEndType
    {
        NONE = 0,

        /// <summary>
        /// 客人没完成订单离开
        /// </summary>
        Client_Uncompleted,
        /// <summary>
        /// 使用道具结束
        /// </summary>
        Item_Use,

        /// <summary>
        /// Ended because the food was destroyed; compare Food_Discarded just below.
        /// </summary>
        Food_Destroy,

        Food_Discarded //食物被丢弃
    }
}
