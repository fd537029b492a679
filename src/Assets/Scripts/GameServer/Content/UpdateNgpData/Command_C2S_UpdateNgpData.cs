/*
 * Sends an empty UpdateNgpData request to the game server under a global mask. It then posts a
 * Message_S2C_UpdateNgpData, built from the response, through ServerManager.SendMessage. On a
 * non-OK code, a localized tipsbox_getdatafail text formatted with the code is shown first, and
 * the message is built and sent only inside the callback given to TipManager.Show. In single mode
 * or with SimulateServer set, ClientCommand_C2S_UpdateNgpData takes the message instead.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Content.UpdateNgpData
{
    public class Command_C2S_UpdateNgpData : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Equivalent to IsSingleType || SimulateServer: if either flag is true, the request
            // below is skipped.
            if (UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType|| (!UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_UpdateNgpData c = new ClientCommand_C2S_UpdateNgpData();
                c.Excute(message);
                return;
            }

            OverAllMaskMgr.Instance.ShowMask(true);

            //获取数据
            var mData = message.Data;

            LorroVo.Network.NetworkManager.GameChannelCall(new LorroVo.Network.Proto.UpdateNgpDataMessage()
            {
                request = new LorroVo.Network.Proto.UpdateNgpDataRequest()
                {
                }
            }, delegate (ProtoBuf.IExtensible packet)
            {
                var responseMsg = packet as LorroVo.Network.Proto.UpdateNgpDataMessage;
                if (responseMsg.response.errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    // The language string serves as the format, with the error code as its only
                    // argument. ShowMask(false) below runs once Show returns, not from the tip's
                    // callback, so the mask is hidden in this branch too.
                    TSingle<TipManager>.Instance.Show(string.Format(TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("tipsbox_getdatafail"), responseMsg.response.errorCode), () =>
                    {
                        Data_S2C_UpdateNgpData _data = new Data_S2C_UpdateNgpData(responseMsg.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpdateNgpData(_data));
                    });
                }
                else
                {
                    Data_S2C_UpdateNgpData _data = new Data_S2C_UpdateNgpData(responseMsg.response);
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpdateNgpData(_data));
                }

                OverAllMaskMgr.Instance.ShowMask(false);

            });
        }
    }

    class ClientCommand_C2S_UpdateNgpData : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }
}
