namespace ByteDance.Union
{
    /// <summary>
    /// 全屏/插屏广告交互回调
    /// </summary>
    public interface IInteractionAdInteractionListener
    {
        /// <summary>
        /// 广告点击事件
        /// </summary>
        void OnAdClicked();

        /// <summary>
        /// 广告曝光回调
        /// </summary>
        void OnAdShow();

        /// <summary>
        /// 广告关闭的回调
        /// </summary>
        void OnAdDismiss();
    }
}
