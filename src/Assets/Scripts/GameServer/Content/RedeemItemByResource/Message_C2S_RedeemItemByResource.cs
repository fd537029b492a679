/*
 * Client-to-server redeem message. ID is EnumMessageID.C2S_RedeemItemByResource, IsC2S returns
 * true and IsNotify returns false.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.RedeemItemByResource
{
    public class Message_C2S_RedeemItemByResource : MessageBase
    {

        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_RedeemItemByResource;
            }
        }

        //是否为客户端发给服务器的消息
        public override bool IsC2S
        {
            get
            {
                return true;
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
        /// The payload is typed Data_C2S_RedeemItemByResource and passed to the base SetData.
        /// Omitting the argument passes null.
        /// </summary>
        public Message_C2S_RedeemItemByResource(Data_C2S_RedeemItemByResource sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
