/*
 * Request message for chapter selection, tagged with the C2S_ChapterSelect ID and marked as
 * client-to-server and not a notify.
 */
namespace Assets.Scripts.GameServer.Content.ChapterSelect
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.MessageRegister;

    /// <summary>
    /// 请求选择章节
    /// </summary>
    public class Message_C2S_ChapterSelect : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.C2S_ChapterSelect; }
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
        public Message_C2S_ChapterSelect(Data_C2S_ChapterSelect sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
