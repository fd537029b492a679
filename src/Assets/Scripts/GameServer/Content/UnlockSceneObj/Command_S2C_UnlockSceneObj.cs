/*
 * Handles the unlock reply coming back to the client. DoExcute pulls the Data_S2C_UnlockSceneObj
 * out of the message and passes it to ServerManager.DoneCallBack under the S2C_UnlockSceneObj
 * message ID.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UnlockSceneObj
{
    /// <summary>
    /// Server to Client
    /// </summary>
    public class Command_S2C_UnlockSceneObj : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_UnlockSceneObj, GetData(message));
        }

        /// <summary>
        /// 获取服务器返回数据
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        private Data_S2C_UnlockSceneObj GetData(IMessage message)
        {
            // Returns null when the message is not a Message_S2C_UnlockSceneObj or its Data is
            // another type, and DoneCallBack then receives null.
            return (message as Message_S2C_UnlockSceneObj)?.Data as Data_S2C_UnlockSceneObj;
        }
    }
}
