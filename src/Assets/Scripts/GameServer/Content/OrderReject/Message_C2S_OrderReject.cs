/*
 * Client-to-server, non-notify message under the C2S_OrderReject ID; the constructor passes its
 * Data_C2S_OrderReject, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.OrderReject
{
    public class Message_C2S_OrderReject : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.C2S_OrderReject; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_OrderReject(Data_C2S_OrderReject sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
