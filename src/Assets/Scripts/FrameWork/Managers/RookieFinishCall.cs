namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// 新手完成后的回调类型
    /// </summary>
    public enum RookieFinishCall
    {
        /// <summary>
        /// 进入下一张地图
        /// </summary>
        EnterNextMap = 1,
    }
}
