/*
 * Client-to-server tool upgrade message with ID C2S_KitchenToolUpgrade, IsC2S true and IsNotify
 * false. The constructor stores the optional Data_C2S_KitchenToolUpgrade via SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.KitchenToolUpgrade
{
    public class Message_C2S_KitchenToolUpgrade : MessageBase
    {
        public override int ID => (int)MessageRegister.EnumMessageID.C2S_KitchenToolUpgrade;
        public override bool IsC2S => true;
        public override bool IsNotify => false;
        
        public Message_C2S_KitchenToolUpgrade(Data_C2S_KitchenToolUpgrade sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
