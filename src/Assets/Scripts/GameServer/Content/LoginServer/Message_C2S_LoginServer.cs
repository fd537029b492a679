/*
 * Client-to-server login message with ID C2S_LoginServer, IsC2S true and IsNotify false. The
 * constructor stores an optional Data_C2S_LoginServer via SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.LoginServer
{
    public class Message_C2S_LoginServer : MessageBase
    {
        public override int ID => (int)MessageRegister.EnumMessageID.C2S_LoginServer;
        public override bool IsC2S => true;
        public override bool IsNotify => false;
        
        public Message_C2S_LoginServer(Data_C2S_LoginServer sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
