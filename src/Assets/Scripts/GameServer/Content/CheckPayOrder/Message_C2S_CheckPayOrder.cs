/*
 * Request message for checking a pay order, marked as client-to-server and not a notify.
 */
namespace Assets.Scripts.GameServer.Content.CheckPayOrder
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.MessageRegister;

    /// <summary>
    /// 结算
    /// </summary>
    public class Message_C2S_CheckPayOrder : MessageBase
    {
        /// <summary>
        /// The request uses C2S_CheckPayOrder. The reply uses S2C_CheckPayOrder.
        /// </summary>
        public override int ID
        {
            get { return (int)EnumMessageID.C2S_CheckPayOrder; }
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
        /// Optional payload, null by default, passed straight to SetData.
        /// </summary>
        public Message_C2S_CheckPayOrder(Data_C2S_CheckPayOrder sourceData = null)
        {
            this.SetData(sourceData);

        }
    }
}
