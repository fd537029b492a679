/*
 * Asks the game server to pay out the piggy diamonds and forwards the reply as an
 * S2C_TakePiggyDiamond message. The request carries no fields; the caller's data is read but not
 * copied into it. On an OK reply the response is wrapped and sent at once. On an error a localized
 * tip with the code is shown, and the same wrapping happens in the delegate given to
 * TipManager.Show. The screen mask spans the network call. In single mode, or when SimulateServer
 * is set, the local ClientCommand takes the message and the method returns early.
 */
using LorroVo;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore;
using UDCore.UD.Single;
using Assets.Scripts.GameStart;
using UnityEngine.SceneManagement;
using UDCore.UD.Unity;
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakePiggyDiamond
{
    public class Command_C2S_TakePiggyDiamond : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Either flag alone is enough to take the local branch.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_TakePiggyDiamond clientCommand = new ClientCommand_C2S_TakePiggyDiamond();
                clientCommand.Excute(message);
                return;
            }

            OverAllMaskMgr.Instance.ShowMask(true);
            IData getData = (IData)message.Data;
            TakePiggyDiamondMessage request = new TakePiggyDiamondMessage();
            request.request = new TakePiggyDiamondRequest();
            NetworkManager.GameChannelCall(request, (packet) => 
            {
                TakePiggyDiamondMessage responseMsg = packet as TakePiggyDiamondMessage;
                if (responseMsg.response.errorCode != ErrorCode.ERROR_OK)
                {
                    // The tip text is the "tipsbox_getdatafail" language string with the error
                    // code formatted into it. The reply is sent on only when TipManager calls the
                    // delegate.
                    TSingle<TipManager>.Instance.Show(string.Format(TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("tipsbox_getdatafail"), responseMsg.response.errorCode), delegate ()
                    {
                        Data_S2C_TakePiggyDiamond data = new Data_S2C_TakePiggyDiamond(responseMsg.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakePiggyDiamond(data));
                    });
                    // The mask is hidden here, before the tip's delegate runs, because the early
                    // return skips the hide call at the end.
                    OverAllMaskMgr.Instance.ShowMask(false);
                    return;
                }
                else
                {
                    Data_S2C_TakePiggyDiamond data = new Data_S2C_TakePiggyDiamond(responseMsg.response);
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakePiggyDiamond(data));
                }
                OverAllMaskMgr.Instance.ShowMask(false);
            });
        }

    }

    #region 客户端模拟服务器操作
    /// <summary>
    /// 客户端单机模式数据操作
    /// </summary>
    class ClientCommand_C2S_TakePiggyDiamond : ICommand
    {
        public void Excute(IMessage message)
        {
            IData getData = (IData)message.Data;
        }
    }
    #endregion
}
