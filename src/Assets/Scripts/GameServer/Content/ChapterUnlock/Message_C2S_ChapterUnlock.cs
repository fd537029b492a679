/*
 * Request message for unlocking a chapter, tagged with C2S_ChapterUnlock and marked as
 * client-to-server and not a notify.
 */
namespace Assets.Scripts.GameServer.Content.ChapterUnlock
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.MessageRegister;

    /// <summary>
    /// 请求解锁章节
    /// </summary>
    public class Message_C2S_ChapterUnlock : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.C2S_ChapterUnlock; }
        }
        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }
        /// <summary>
        /// The payload defaults to null, and whatever is given is passed straight to SetData.
        /// </summary>
        public Message_C2S_ChapterUnlock(Data_C2S_ChapterUnlock sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
