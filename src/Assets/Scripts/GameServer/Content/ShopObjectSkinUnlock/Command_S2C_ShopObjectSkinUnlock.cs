/*
 * Delivers a skin unlock result to whatever waits on S2C_ShopObjectSkinUnlock by passing its
 * Data_S2C_ShopObjectSkinUnlock to ServerManager.DoneCallBack.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock
{
    public class Command_S2C_ShopObjectSkinUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_ShopObjectSkinUnlock, GetData(message));
        }
        /// <summary>
        /// Both as casts give null on a type mismatch; a mismatched message throws when .Data is
        /// read.
        /// </summary>
        private Data_S2C_ShopObjectSkinUnlock GetData(IMessage message)
        {
            return (message as Message_S2C_ShopObjectSkinUnlock).Data as Data_S2C_ShopObjectSkinUnlock;
        }
    }
}
