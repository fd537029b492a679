namespace ByteDance.Union
{
    /// <summary>
    /// 负反馈交互回调
    /// </summary>
    public interface IDislikeInteractionListener
    {
        /// <summary>
        /// 选中负反馈后的回调，客户端可不做处理，服务端会处理
        /// </summary>
        void OnSelected(int position, string value);

        /// <summary>
        /// 弹框关闭
        /// </summary>
        void OnCancel();
    }
}
