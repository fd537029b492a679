/*
 * Routes a pay-order check request. SimulateServer is overridden to return true, so the condition
 * in DoExcute holds in both standalone and online mode. As a result, every request is handed to
 * ClientCommand_C2S_CheckPayOrder, which replies locally.
 */
namespace Assets.Scripts.GameServer.Content.CheckPayOrder
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using LorroVo.Network;
    using LorroVo.Network.Proto;
    using ProtoBuf;
    using UDCore.UD.Single;

    /// <summary>
    /// 请求结算的网络请求
    /// </summary>
    public class Command_C2S_CheckPayOrder : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            //说明：通过TSingle<ServerManager>.Instance.IsSingleType 判断是走单机逻辑还是联机逻辑
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                //单机逻辑直接调用ClientCommand_C2S_CheckPayOrder
                var command = new ClientCommand_C2S_CheckPayOrder();
                command.Excute(message);
            }
            else
            {
                Data_C2S_CheckPayOrder data = message.Data as Data_C2S_CheckPayOrder;
              

            }
        }

        /// <summary>
        /// Returning true here sends online requests down the local path as well. With false,
        /// online requests would take the second branch.
        /// </summary>
        protected override bool SimulateServer
        {
            get
            {
                return true;
            }
        }
    }
}
