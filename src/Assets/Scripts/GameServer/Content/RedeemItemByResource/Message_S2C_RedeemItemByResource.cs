/*
 * Server-to-client redeem reply. ID is EnumMessageID.S2C_RedeemItemByResource, and both IsC2S and
 * IsNotify return false.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.RedeemItemByResource
{
    public class Message_S2C_RedeemItemByResource : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_RedeemItemByResource;
            }
        }

        //是否为客户端发给服务器的消息
        public override bool IsC2S
        {
            get
            {
                return false;
            }
        }

        //是否为广播消息
        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts any object as its payload. Command_S2C_RedeemItemByResource as-casts it back, so
        /// anything other than Data_S2C_RedeemItemByResource arrives as null.
        /// </summary>
        public Message_S2C_RedeemItemByResource(object sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
