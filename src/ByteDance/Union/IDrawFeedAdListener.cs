using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// Draw视频广告加载回调
    /// </summary>
    public interface IDrawFeedAdListener
    {
        /// <summary>
        /// 请求错误的回调
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// 广告请求成功的回调
        /// </summary>
        void OnDrawFeedAdLoad(IList<DrawFeedAd> ads);
    }
}
