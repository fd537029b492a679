/*
 * Declares the request side of claiming a mail's reward: a command, its data carrying the mail id,
 * and its message bound to C2S_GetMailAward. Command_C2S_GetMailAward forces SimulateServer to
 * true, so every execution goes to the local client command, and this code issues no network call.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using LorroVo.Network;
using LorroVo;
using LorroVo.Network.Proto;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.MessageRegister;

using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.GetMailAward
{
    /// <summary>
    /// 领取邮件奖励
    /// </summary>
    public class Command_C2S_GetMailAward
        : CommandBase
    {
        /// <summary>
        /// Because this returns true, the condition in DoExcute holds in both single and online
        /// mode.
        /// </summary>
        protected override bool SimulateServer
        {
            get
            {
                return true;
            }
        }

        protected override void DoExcute(IMessage message)
        {
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GetMailAward cmd = new ClientCommand_C2S_GetMailAward();
                cmd.Excute(message);
            }
        }
    }

    class ClientCommand_C2S_GetMailAward
        : ICommand
    {
        public void Excute(IMessage message)
        {
            object msg = message.Data;
        }
    }

    /// <summary>
    /// 领取邮件奖励
    /// </summary>
    public class Data_C2S_GetMailAward
        : IData
    {
        /// <summary>
        /// 邮件唯一ID
        /// </summary>
        public string mailID;
    }

    /// <summary>
    /// 领取邮件奖励
    /// </summary>
    public class Message_C2S_GetMailAward
        : MessageBase
    {
        /// <summary>
        /// Binds the request to C2S_GetMailAward, flagged client-to-server and not a notification.
        /// </summary>
        public override int ID
        {
            get { return (int) MessageRegister.EnumMessageID.C2S_GetMailAward; }
        }

        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        public Message_C2S_GetMailAward(Data_C2S_GetMailAward sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
