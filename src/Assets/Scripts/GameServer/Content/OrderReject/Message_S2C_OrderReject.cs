/*
 * Server-to-client, non-notify reply under the S2C_OrderReject ID that takes any object as data
 * and passes it to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.OrderReject
{
    public class Message_S2C_OrderReject : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_OrderReject; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_OrderReject(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
