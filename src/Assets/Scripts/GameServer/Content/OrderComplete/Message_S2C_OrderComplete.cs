/*
 * Server-to-client, non-notify reply under the S2C_OrderComplete ID; it takes any object as data,
 * and Command_S2C_OrderComplete casts it back.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.OrderComplete
{
    public class Message_S2C_OrderComplete : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_OrderComplete; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_OrderComplete(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
