/*
 * Passes a guide-update reply to whatever waits on S2C_GuideInfoUpdate. It extracts the
 * Data_S2C_GuideInfoUpdate from the message and hands it to ServerManager.DoneCallBack.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.GuideInfoUpdate
{
    public class Command_S2C_GuideInfoUpdate : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_GuideInfoUpdate, GetData(message));
        }

        /// <summary>
        /// Both casts use as, so a mismatched message or payload gives null rather than throwing at
        /// the cast.
        /// </summary>
        private Data_S2C_GuideInfoUpdate GetData(IMessage message)
        {
            Message_S2C_GuideInfoUpdate msg = message as Message_S2C_GuideInfoUpdate;
            return msg.Data as Data_S2C_GuideInfoUpdate;
        }
    }
}
