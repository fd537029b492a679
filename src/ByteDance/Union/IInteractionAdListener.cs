/*
 * Load callbacks for interaction ads: OnError receives a code and message, and OnInteractionAdLoad
 * receives the loaded ad.
 */
namespace ByteDance.Union
{
    /// <summary>
    /// 全屏/插屏广告交互回调
    /// </summary>
    public interface IInteractionAdListener
    {
        void OnError(int code, string message);

        void OnInteractionAdLoad(InteractionAd ad);
    }
}
