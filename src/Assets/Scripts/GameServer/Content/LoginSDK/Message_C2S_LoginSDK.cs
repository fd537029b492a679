/*
 * Client-to-server SDK login message with ID C2S_LoginSDK, IsC2S true and IsNotify false. The
 * constructor stores an optional Data_C2S_LoginSDK via SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.LoginSDK
{
    public class Message_C2S_LoginSDK : MessageBase
    {
        public override int ID =>(int)MessageRegister.EnumMessageID.C2S_LoginSDK;
        public override bool IsC2S => true;
        public override bool IsNotify => false;
        
        public Message_C2S_LoginSDK(Data_C2S_LoginSDK sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
