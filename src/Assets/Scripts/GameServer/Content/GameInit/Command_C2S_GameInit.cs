/*
 * Requests the initial game state, either through a local handler or over the game channel. On the
 * network path, a global mask is shown until the reply arrives. A successful reply is wrapped
 * whole in Data_S2C_GameInit and posted to ServerManager as an S2C init message. A failure posts
 * nothing and shows a localized tip instead.
 */
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using System;
using UnityEngine;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameInit
{
    public class Command_C2S_GameInit : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Equivalent to IsSingleType || SimulateServer.
            if (UD.Single.TSingle<ServerManager>.Instance.IsSingleType ||
                (!UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GameInit clientCommand = new ClientCommand_C2S_GameInit();
                clientCommand.Excute(message);
            }
            else
            {
                OverAllMaskMgr.Instance.ShowMask(true);

                GameInitMessage gameInitMessage = new GameInitMessage();
                // The init request is sent with no fields set.
                gameInitMessage.request = new GameInitRequest();
                NetworkManager.GameChannelCall(gameInitMessage, (IExtensible extensible) =>
                {
                    GameInitMessage recvTempMsg = extensible as GameInitMessage;
                    if (recvTempMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        // The tipsbox_initfail text is used as a format string with the error code
                        // as argument {0}. Closing the tip dispatches Game_LoginClickEnable with
                        // the value true.
                        UD.Single.TSingle<TipManager>.Instance.Show(string.Format(
                             UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("tipsbox_initfail"), recvTempMsg.response.errorCode), () =>
                        {
                            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Game_LoginClickEnable, true));
                        });
                    }
                    else
                    {
                        Data_S2C_GameInit recvData = new Data_S2C_GameInit(recvTempMsg);
                        UD.Single.TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GameInit(recvData));
                    }
                    // Runs on both branches, so the mask is hidden even after a failure.
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }
}
