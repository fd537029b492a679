/*
 * Declares the client-to-server skin unlock request: ID 201, C2S direction, not a notification.
 * The constructor forwards its optional payload, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock
{
    public class Message_C2S_ShopObjectSkinUnlock : MessageBase
    {
        public override int ID
        {
            get { return 201; }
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
        public Message_C2S_ShopObjectSkinUnlock(Data_C2S_ShopObjectSkinUnlock sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
