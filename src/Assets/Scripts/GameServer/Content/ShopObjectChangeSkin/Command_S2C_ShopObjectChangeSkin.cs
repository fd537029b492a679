/*
 * Delivers a skin change result to whatever waits on S2C_ShopObjectChangeSkin by passing its
 * Data_S2C_ShopObjectChangeSkin to ServerManager.DoneCallBack.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.ShopObjectChangeSkin
{
    public class Command_S2C_ShopObjectChangeSkin : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_ShopObjectChangeSkin, GetData(message));
        }
        /// <summary>
        /// Both as casts give null on a type mismatch; a mismatched message throws when .Data is
        /// read.
        /// </summary>
        private Data_S2C_ShopObjectChangeSkin GetData(IMessage message)
        {
            return (message as Message_S2C_ShopObjectChangeSkin).Data as Data_S2C_ShopObjectChangeSkin;
        }
    }
}
