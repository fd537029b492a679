/*
 * Reply message for a chapter unlock, tagged with S2C_ChapterUnlock and marked as server-to-client
 * and not a notify.
 */
namespace Assets.Scripts.GameServer.Content.ChapterUnlock
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.MessageRegister;

    /// <summary>
    /// 章节解锁结果
    /// </summary>
    public class Message_S2C_ChapterUnlock : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.S2C_ChapterUnlock; }
        }
        public override bool IsC2S
        {
            get { return false; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }
        /// <summary>
        /// Accepts any object as payload, but Command_S2C_ChapterUnlock reads it back expecting a
        /// Data_S2C_ChapterUnlock.
        /// </summary>
        public Message_S2C_ChapterUnlock(object sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
