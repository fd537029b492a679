/*
 * Reply message for level settlement, tagged with S2C_CompletelPanel and marked as
 * server-to-client and not a notify.
 */
namespace Assets.Scripts.GameServer.Content.CompletelPanel
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.MessageRegister;

    /// <summary>
    /// 关卡结算
    /// </summary>
    public class Message_S2C_CompletelPanel : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.S2C_CompletelPanel; }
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
        /// Accepts any object as payload, but Command_S2C_CompletelPanel reads it back expecting a
        /// Data_S2C_CompletelPanel.
        /// </summary>
        public Message_S2C_CompletelPanel(object sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
