/*
 * Declares the client-to-server skin change request: ID 203, C2S direction, not a notification.
 * The constructor forwards its optional payload, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ShopObjectChangeSkin
{
    public class Message_C2S_ShopObjectChangeSkin : MessageBase
    {
        public override int ID
        {
            get { return 203; }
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
        public Message_C2S_ShopObjectChangeSkin(Data_C2S_ShopObjectChangeSkin sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
