/*
 * Server-to-client login message with ID S2C_LoginServer and IsC2S false. The success path passes
 * it a Data_S2C_LoginServer.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.LoginServer
{
    public class Message_S2C_LoginServer : MessageBase
    {
        public override int ID => (int)MessageRegister.EnumMessageID.S2C_LoginServer;
        public override bool IsC2S => false;
        public override bool IsNotify => false;

        public Message_S2C_LoginServer(object sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
