namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 广告类型
    /// </summary>
    public enum AdvertType
    {
        /// <summary>
        /// 没有广告
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 主城广告
        /// </summary>
        MAINAD = 1,
        /// <summary>
        /// 关卡内广告
        /// </summary>
        LEVELAD = 2,
        /// <summary>
        /// 每日任务广告
        /// </summary>
        DAILYTASK = 3,
        /// <summary>
        /// 签到
        /// </summary>
        CHECKIN = 4,
        /// <summary>
        /// 每日无限体力
        /// </summary>
        INFENERGY = 5,
        /// <summary>
        /// 使用道具或技能
        /// </summary>
        USEITEM = 6,
        /// <summary>
        /// 复活
        /// </summary>
        REVIVE = 7,
        /// <summary>
        /// 地图页面
        /// </summary>
        MAPAD = 8
    }
}
