/*
 * Handles the HP update reply on the client. DoExcute extracts the Data_S2C_UpdateHP from the
 * message and passes it to ServerManager.DoneCallBack under the S2C_UpdateHP ID.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Content.UpdateHP
{
    /// <summary>
    /// Server to Client
    /// </summary>
    public class Command_S2C_UpdateHP : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_UpdateHP, GetData(message));
        }

        /// <summary>
        /// 获取服务器返回数据
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private Data_S2C_UpdateHP GetData(IMessage message)
        {
            // Requires a Message_S2C_UpdateHP, since a null or other message throws on the member
            // access. A Data of another type yields null.
            return (message as Message_S2C_UpdateHP).Data as Data_S2C_UpdateHP;
        }
    }
}
