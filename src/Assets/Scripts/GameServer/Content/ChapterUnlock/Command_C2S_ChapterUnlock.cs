/*
 * Handles a chapter-unlock request. In standalone mode, or when this command simulates the server,
 * it hands the message to ClientCommand_C2S_ChapterUnlock. Otherwise it raises the overall mask
 * and sends the chapter ID over the game channel. The reply is wrapped as Data_S2C_ChapterUnlock
 * and posted as Message_S2C_ChapterUnlock through ServerManager.SendMessage, and then the mask is
 * dropped.
 */
namespace Assets.Scripts.GameServer.Content.ChapterUnlock
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using LorroVo.Network.Proto;
    using LorroVo.Network;
    using ProtoBuf;
    using UDCore.UD.Single;
    using Assets.Scripts.GameStart;

    /// <summary>
    /// 请求章节解锁的网络请求
    /// </summary>
    public class Command_C2S_ChapterUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            //说明：通过TSingle<ServerManager>.Instance.IsSingleType 判断是走单机逻辑还是联机逻辑
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                //单机逻辑直接调用ClientCommand_C2S_ChapterUnlock
                var command = new ClientCommand_C2S_ChapterUnlock();
                command.Excute(message);
            }
            else
            {
                //联机逻辑调网络接口获取需要的数据并返回
                OverAllMaskMgr.Instance.ShowMask(true);
                Data_C2S_ChapterUnlock data = message.Data as Data_C2S_ChapterUnlock;
                ChapterUnlockMessage comMsg = new ChapterUnlockMessage();
                ChapterUnlockRequest request = new ChapterUnlockRequest();
                request.chapterId = data.UnlockChapterID;
                comMsg.request = request;
                NetworkManager.GameChannelCall(comMsg, packet => {
                    ChapterUnlockMessage responseMsg = packet as ChapterUnlockMessage;
                    // Each branch builds a new Data_S2C_ChapterUnlock and picks an Init overload.
                    // The error-text overload leaves UnlockID at 0. The response overload copies
                    // chapterId and sets IsSuccess to true.
                    if(responseMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Data_S2C_ChapterUnlock communicationData = new Data_S2C_ChapterUnlock();
                        communicationData.Init(responseMsg.response.errorCode.ToString());
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_ChapterUnlock(communicationData));
                        
                    }
                    else
                    {
                        Data_S2C_ChapterUnlock communicationData = new Data_S2C_ChapterUnlock();
                        communicationData.Init(responseMsg.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_ChapterUnlock(communicationData));
                       
                    }
                    // This sits after the if/else, so both the error path and the success path
                    // lower the mask.
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }
}
