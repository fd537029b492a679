/*
 * Declares the server-to-client sign data update reply: ID 144, neither C2S nor a notification.
 * The constructor accepts any object as payload and passes it to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SignDataUpdate
{
    public class Message_S2C_SignDataUpdate : MessageBase
    {
        public override int ID
        {
            get { return 144; }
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
        public Message_S2C_SignDataUpdate(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
