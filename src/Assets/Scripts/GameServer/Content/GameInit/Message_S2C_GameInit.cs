/*
 * Server-to-client init message with the S2C_GameInit ID; it accepts any object, which
 * Command_S2C_GameInit casts back to Data_S2C_GameInit.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GameInit
{
    public class Message_S2C_GameInit : MessageBase
    {
        public override int ID { get { return (int)MessageRegister.EnumMessageID.S2C_GameInit; } }

        public override bool IsC2S { get { return false; } }

        public override bool IsNotify { get { return false; } }

        public Message_S2C_GameInit(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
