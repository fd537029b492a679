namespace Assets.Scripts.Event.Data
{
    /// <summary>
    /// 数据发生变化通知
    /// </summary>
    public enum EnumDataChange
    {
        /// <summary>
        /// HP有变化
        /// </summary>
        HP = 1,
        /// <summary>
        /// 金币有变化
        /// </summary>
        GOLD = 2,
        /// <summary>
        /// 钻石有变化
        /// </summary>
        DIAMOND = 3,
    }
}
