using System.Collections.Generic;

namespace ByteDance.Union
{
    /// <summary>
    /// 模板信息流广告加载回调
    /// </summary>
    public interface IExpressAdListener
    {
        /// <summary>
        /// 请求错误的回调
        /// </summary>
        void OnError(int code, string message);
        /// <summary>
        /// 广告请求成功的回调
        /// </summary>
        void OnExpressAdLoad(List<ExpressAd> ads);
    }
}
