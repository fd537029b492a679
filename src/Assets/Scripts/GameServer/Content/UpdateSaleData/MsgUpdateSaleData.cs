/*
 * Declares the request and reply messages for a sale data update, each tied to its EnumMessageID
 * value and direction and neither marked as a notification; both data classes carry no fields.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.UpdateSaleData
{
    #region C2S
    public class Data_C2S_UpdateSaleData : IData
    {
    }

    public class Message_C2S_UpdateSaleData : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.C2S_UpdateSaleData; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_UpdateSaleData(Data_C2S_UpdateSaleData sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion
    #region S2C
    public class Data_S2C_UpdateSaleData : IData
    {
    }

    public class Message_S2C_UpdateSaleData : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpdateSaleData; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        /// <summary>
        /// Takes any object, unlike the C2S constructor; Command_S2C_UpdateSaleData reads it back
        /// with as, so data of another type arrives there as null.
        /// </summary>
        public Message_S2C_UpdateSaleData(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion
}
