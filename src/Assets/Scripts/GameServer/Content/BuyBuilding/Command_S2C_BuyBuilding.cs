/*
 * Takes a building-purchase result message, unwraps its Data_S2C_BuyBuilding payload, and passes
 * it to ServerManager.DoneCallBack under the S2C_BuyBuilding ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.BuyBuilding
{
    public class Command_S2C_BuyBuilding : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_BuyBuilding, GetData(message));
        }

        private Data_S2C_BuyBuilding GetData(IMessage message)
        {
            // A message of any other type makes the 'as' cast return null, and reading Data then
            // throws.
            return (message as Message_S2C_BuyBuilding).Data as Data_S2C_BuyBuilding;
        }
    }
}
