/*
 * Declares the server-to-client skin change reply: ID 204, neither C2S nor a notification. The
 * constructor accepts any object as payload and passes it to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ShopObjectChangeSkin
{
    public class Message_S2C_ShopObjectChangeSkin : MessageBase
    {
        public override int ID
        {
            get { return 204; }
        }
        public override bool IsC2S
        {
            get
            {
                return false;
            }
        }
        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }
        public Message_S2C_ShopObjectChangeSkin(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
