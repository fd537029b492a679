/*
 * Handles a chapter-select request in one of two ways. In standalone mode, or when this command
 * simulates the server, the message goes to ClientCommand_C2S_ChapterSelect. Otherwise the chapter
 * ID is sent over the game channel. The reply is then wrapped as Data_S2C_ChapterSelect and posted
 * back through ServerManager.SendMessage as a Message_S2C_ChapterSelect.
 */
namespace Assets.Scripts.GameServer.Content.ChapterSelect
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using LorroVo.Network.Proto;
    using LorroVo.Network;
    using ProtoBuf;
    using UDCore.UD.Single;

    /// <summary>
    /// 关卡选择时请求该类去检查玩家是否选择关卡
    /// </summary>
    public class Command_C2S_ChapterSelect : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            //说明：通过TSingle<ServerManager>.Instance.IsSingleType 判断是走单机逻辑还是联机逻辑
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                //单机逻辑直接调用ClientCommand_C2S_ChapterSelect
                var command = new ClientCommand_C2S_ChapterSelect();
                command.Excute(message);
            }
            else
            {
                //联机逻辑调网络接口获取需要的数据并返回
                Data_C2S_ChapterSelect data = message.Data as Data_C2S_ChapterSelect;
                ChapterSelectMessage comMsg = new ChapterSelectMessage();
                ChapterSelectRequest request = new ChapterSelectRequest();
                request.chapterId = data.ChapterId;
                comMsg.request = request;
                NetworkManager.GameChannelCall(comMsg, packet => {
                    ChapterSelectMessage responseMsg = packet as ChapterSelectMessage;
                    Data_S2C_ChapterSelect communicationData;
                    // An error reply keeps the response's chapterId and the error code's name,
                    // which gives IsSuccess false. An ERROR_OK reply uses the response
                    // constructor, which gives IsSuccess true and an empty ErrorCode.
                    if (responseMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        communicationData = new Data_S2C_ChapterSelect(responseMsg.response.chapterId, responseMsg.response.errorCode.ToString());
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_ChapterSelect(communicationData));
                    }
                    else
                    {
                        communicationData = new Data_S2C_ChapterSelect(responseMsg.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_ChapterSelect(communicationData));
                    }
                });
            }
        }
    }
}
