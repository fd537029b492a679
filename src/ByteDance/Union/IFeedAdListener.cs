using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// 原生信息流广告加载回调
    /// </summary>
    public interface IFeedAdListener
    {
        /// <summary>
        /// 请求错误的回调
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// 广告请求成功的回调
        /// </summary>
        void OnFeedAdLoad(IList<FeedAd> ads);
    }
}
