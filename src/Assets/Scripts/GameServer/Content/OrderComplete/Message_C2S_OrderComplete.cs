/*
 * Client-to-server, non-notify message under the C2S_OrderComplete ID; the constructor passes its
 * data, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.OrderComplete
{
    public class Message_C2S_OrderComplete : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.C2S_OrderComplete; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_OrderComplete(Data_C2S_OrderComplete sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
