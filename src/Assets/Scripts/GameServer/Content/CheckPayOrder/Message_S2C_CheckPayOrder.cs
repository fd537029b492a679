/*
 * Reply message for a pay-order check, tagged with S2C_CheckPayOrder and marked as
 * server-to-client and not a notify.
 */
namespace Assets.Scripts.GameServer.Content.CheckPayOrder
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.MessageRegister;

    /// <summary>
    /// 订单通知
    /// </summary>
    public class Message_S2C_CheckPayOrder : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.S2C_CheckPayOrder; }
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
        /// Accepts any object as payload, but Command_S2C_CheckPayOrder reads it back expecting a
        /// Data_S2C_CheckPayOrder.
        /// </summary>
        public Message_S2C_CheckPayOrder(object sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
