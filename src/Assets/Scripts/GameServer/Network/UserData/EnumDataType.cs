namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// 数据类型
    /// </summary>
    public enum EnumDataType
    {
        /// <summary>
        /// 玩家基本数据
        /// </summary>
        PlayerBaseInfo = 1,

        /// <summary>
        /// 道具列表
        /// </summary>
        ItemInfo = 2,

        /// <summary>
        /// 章节列表
        /// </summary>
        ChapterInfo = 3,

        /// <summary>
        /// 关卡列表
        /// </summary>
        GameLevelInfo = 4,

        /// <summary>
        /// 厨具数据
        /// </summary>
        KitchenToolInfo = 5,

        /// <summary>
        /// 商店数据
        /// </summary>
        ShopInfo = 6,

        /// <summary>
        /// 地牢数据
        /// </summary>
        DungeonMapInfo = 7,

        /// <summary>
        /// 特殊关卡
        /// </summary>
        SpecialLevelInfo = 8,
        /// <summary>
        /// 每日任务列表
        /// </summary>
        DailyQuestInfo = 9,
        /// <summary>
        /// 成就列表
        /// </summary>
        AchievementInfo = 10,

        /// <summary>
        /// 七日任务
        /// </summary>
        SevenDayQuestInfo = 11,
        /// <summary>
        /// 签到信息
        /// </summary>
        CheckInInfo = 12,
        /// <summary>
        /// 登录刷新数据
        /// </summary>
        NoticeInfo = 13,
        /// <summary>
        /// 邮箱数据
        /// </summary>
        MailInfo = 14,
        /// <summary>
        /// 功能开关
        /// </summary>
        FunctionInfo = 15,

        /// <summary>
        /// 玩家新手引导
        /// </summary>
        GuideInfo = 16,

        /// <summary>
        /// 图鉴信息
        /// </summary>
        IllusInfo = 17,

        /// <summary>
        /// 订单信息
        /// </summary>
        OrderInfo = 18,

        /// <summary>
        /// 广告信息
        /// </summary>
        AdvertInfo = 19,
        /// <summary>
        /// 体力信息
        /// </summary>
        EnergyInfo = 20,
        /// <summary>
        ///商城信息
        /// </summary>
        MallInfo = 21,
        /// <summary>
        ///信息
        /// </summary>
        MiscInfo = 22

    }
}
