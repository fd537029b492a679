/*
 * Wraps a Data_C2S_StoryFinish as the client-to-server story-finish message with the fixed ID 209,
 * flagged as a request and not a notification. Its reply counterpart uses ID 210.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.StoryFinish
{
    public class Message_C2S_StoryFinish : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_C2S_StoryFinish(Data_C2S_StoryFinish sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 209; }
        }

        public override bool IsC2S 
        {
            get
            {
                return true;
            }
        }

        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }
    }
}
