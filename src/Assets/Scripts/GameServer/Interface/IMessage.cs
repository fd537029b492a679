namespace Assets.Scripts.GameServer.Interface
{
    /// <summary>
    /// All members are get-only, so only the implementing type decides ID, Data and the flags.
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// 这里是一个消息和回调绑定的唯一Key值
        /// </summary>
        int ID { get; }
        /// <summary>
        /// 消息的数据内容
        /// </summary>
        object Data { get; }
        /// <summary>
        /// 是否是C2S的包，C2S的包才有回调
        /// </summary>
        bool IsC2S { get; }
        bool IsNotify { get; }
    }
}
