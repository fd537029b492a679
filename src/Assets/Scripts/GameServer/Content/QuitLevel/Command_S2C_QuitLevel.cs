/*
 * Unwraps a quit-level reply. GetData casts the message to Message_S2C_QuitLevel and its Data to
 * Data_S2C_QuitLevel, and DoExcute passes the result to ServerManager.DoneCallBack under
 * EnumMessageID.S2C_QuitLevel. A message of another type leaves messageData null, so reading Data
 * throws.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.QuitLevel
{
    /// <summary>
    /// 退出关卡请求结果返回
    /// </summary>
    public class Command_S2C_QuitLevel : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_QuitLevel, GetData(message));
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private Data_S2C_QuitLevel GetData(IMessage message)
        {
            var messageData = message as Message_S2C_QuitLevel;
            return messageData.Data as Data_S2C_QuitLevel;
        }
    }
}
