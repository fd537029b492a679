/*
 * Delivers a level-completion result by casting the S2C message's data to Data_S2C_CompletelPanel
 * and passing it to ServerManager.DoneCallBack under S2C_CompletelPanel.
 */
namespace Assets.Scripts.GameServer.Content.CompletelPanel
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using Assets.Scripts.GameServer.MessageRegister;
    using UDCore.UD.Single;

    /// <summary>
    /// 返回关卡结算的网络请求数据
    /// </summary>
    public class Command_S2C_CompletelPanel : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_CompletelPanel, this.GetData(message));
        }

        //返回数据的具体接口，由cs网络请求返回的数据下发
        private Data_S2C_CompletelPanel GetData(IMessage message)
        {
            // Throws if the message is not a Message_S2C_CompletelPanel, and returns null if its
            // data is not a Data_S2C_CompletelPanel, such as the null payload sent in standalone
            // mode.
            return (message as Message_S2C_CompletelPanel).Data as Data_S2C_CompletelPanel;
        }
    }
}
