/*
 * Server-to-client message for chapter selection, identified as S2C_ChapterSelect with IsC2S and
 * IsNotify both false. Its constructor stores whatever object it is given, including null, as the
 * payload.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.ChapterSelect
{
    public class Message_S2C_ChapterSelect : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_ChapterSelect; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        /// <param name="sourceData"></param>
        public Message_S2C_ChapterSelect(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
