/*
 * Declares the server-to-client skin unlock reply: ID 202, neither C2S nor a notification. The
 * constructor accepts any object as payload and passes it to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock
{
    public class Message_S2C_ShopObjectSkinUnlock : MessageBase
    {
        public override int ID
        {
            get { return 202; }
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
        public Message_S2C_ShopObjectSkinUnlock(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
