/*
 * Client-to-server logout message with ID C2S_Logout, IsC2S true and IsNotify false. The
 * constructor stores an optional Data_C2S_Logout.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.Logout
{
    public class Message_C2S_Logout : MessageBase
    {
        public override int ID => (int)MessageRegister.EnumMessageID.C2S_Logout;
        public override bool IsC2S => true;
        public override bool IsNotify => false;
        
        public Message_C2S_Logout(Data_C2S_Logout sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
