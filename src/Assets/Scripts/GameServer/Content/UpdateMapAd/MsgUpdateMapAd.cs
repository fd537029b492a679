/*
 * Defines the request and reply message types of the UpdateMapAd exchange. Each returns its
 * MessageRegister ID and IsNotify false, and they differ only in IsC2S and in the payload type
 * their constructors accept. Both hand their optional argument, which is null by default, to
 * MessageBase.SetData.
 */
using Assets.Scripts.GameServer.Base;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateMapAd
{
    public class Message_C2S_UpdateMapAd : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_UpdateMapAd;
            }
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

        public Message_C2S_UpdateMapAd(Data_C2S_UpdateMapAd sourceData = null)
        {
            SetData(sourceData);
        }
    }

    public class Message_S2C_UpdateMapAd : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_UpdateMapAd;
            }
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

        /// <summary>
        /// Accepts any object. The S2C command later casts Data to Data_S2C_UpdateMapAd, which
        /// yields null for any other payload type.
        /// </summary>
        public Message_S2C_UpdateMapAd(System.Object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
