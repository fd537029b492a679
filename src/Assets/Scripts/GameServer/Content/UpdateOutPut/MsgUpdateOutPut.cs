/*
 * Defines the two local message types of the UpdateOutPut exchange. Each reports its
 * MessageRegister ID, a direction flag and IsNotify false. The request type accepts only a
 * Data_C2S_UpdateOutPut, which carries a shopID. The reply type accepts any object. Both hand
 * their optional argument, which is null by default, to MessageBase.SetData.
 */
using System;
using Assets.Scripts.GameServer.Base;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateOutPut
{
    public class Message_C2S_UpdateOutPut : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_UpdateOutPut;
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

        public Message_C2S_UpdateOutPut(Data_C2S_UpdateOutPut sourceData = null)
        {
            SetData(sourceData);
        }
    }
    public class Message_S2C_UpdateOutPut : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_UpdateOutPut;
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
        /// Command_S2C_UpdateOutPut casts Data to Data_S2C_UpdateOutPut, so any other payload type
        /// arrives there as null.
        /// </summary>
        public Message_S2C_UpdateOutPut(System.Object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
