/*
 * Defines the two local message types of the UpdateOrderData exchange. Each reports its
 * MessageRegister ID, a direction flag and IsNotify false. The request type accepts only a
 * Data_C2S_UpdateOrderData, while the reply type accepts any object. Both hand their optional
 * argument, which is null by default, to MessageBase.SetData.
 */
using System;
using Assets.Scripts.GameServer.Base;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateOrderData
{
    public class Message_C2S_UpdateOrderData : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_UpdateOrderData;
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

        public Message_C2S_UpdateOrderData(Data_C2S_UpdateOrderData sourceData = null)
        {
            SetData(sourceData);
        }
    }

    public class Message_S2C_UpdateOrderData : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_UpdateOrderData;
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
        /// Accepts any object. Command_S2C_UpdateOrderData casts Data to Data_S2C_UpdateOrderData,
        /// so any other payload type arrives there as null.
        /// </summary>
        public Message_S2C_UpdateOrderData(System.Object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
