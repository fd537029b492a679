/*
 * Request message for level settlement, tagged with C2S_CompletelPanel and marked as
 * client-to-server and not a notify.
 */
namespace Assets.Scripts.GameServer.Content.CompletelPanel
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.MessageRegister;
    //请求关卡结算
    public class Message_C2S_CompletelPanel : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.C2S_CompletelPanel; }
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
        public Message_C2S_CompletelPanel(Data_C2S_CompletelPanel sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
