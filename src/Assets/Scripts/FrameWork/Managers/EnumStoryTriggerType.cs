namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// Members are listed out of numeric order, and no member is 0 or 5. A default value of this
    /// type matches no named trigger.
    /// </summary>
    public enum EnumStoryTriggerType
    {
        /// <summary>
        /// 进入摄影棚
        /// </summary>
        EnterShopScene = 8,
        /// <summary>
        /// 进入副本界面(出现插图切换开关)
        /// </summary>
        UnlockBranchPass = 2,
        /// <summary>
        /// 进入副本界面(开启插图切换开关)
        /// </summary>
        EnterDungeonMap = 1,
        /// <summary>
        /// 首次界面显示
        /// </summary>
        IllustrationGuest = 3,
        /// <summary>
        /// 结束Pass
        /// </summary>
        FinishPass = 4,

        /// <summary>
        /// 解锁副本卷
        /// </summary>
        StagePassUnlock = 6,

        /// <summary>
        /// 首次进入主界面
        /// </summary>
        FirstEnter = 7,

        /// <summary>
        /// 保存店铺用来做升级强制引导
        /// </summary>
        ShopUpLev = 9,
		
        /// <summary>
        /// 保存店铺用来做升级强制引导
        /// </summary>
        BuyFinish = 10

    }
}
