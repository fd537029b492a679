namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 广告位置隐射纯数字ID
    /// </summary>
    public enum AdvertPosType
    {
        /// <summary>
        /// 菜单广告1位置
        /// </summary>
        MAINAD_1 = 0,
        /// <summary>
        /// 菜单广告2位置
        /// </summary>
        MAINAD_2 = 1,
        /// <summary>
        /// 菜单广告3位置
        /// </summary>
        MAINAD_3 = 2,
        /// <summary>
        /// 菜单广告4位置
        /// </summary>
        MAINAD_4 = 3,
        /// <summary>
        /// 菜单广告5位置
        /// </summary>
        MAINAD_5 = 4,
        /// <summary>
        /// 菜单广告6位置
        /// </summary>
        MAINAD_6 = 5,
        /// <summary>
        /// 无限能量
        /// </summary>
        INFENERGY = 6,
        /// <summary>
        /// 双倍金币
        /// </summary>
        DOUBLECOIN = 7,
        /// <summary>
        /// 双倍奖励
        /// </summary>
        DOUBLEREWARD = 8,
        /// <summary>
        /// 获取钻石
        /// </summary>
        GETGEM = 9,
        /// <summary>
        /// 街机游戏复活
        /// </summary>
        REVIVE = 10,
        /// <summary>
        /// 地图切换
        /// </summary>
        MAPAD = 11,
    }
}
