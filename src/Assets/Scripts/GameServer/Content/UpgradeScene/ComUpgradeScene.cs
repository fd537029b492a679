/*
 * Requests a shop upgrade from the game server and turns the reply into an S2C upgrade message,
 * whose Data_S2C_UpgradeScene Command_S2C_UpgradeScene then passes to ServerManager.DoneCallBack.
 * The C2S command parses the scene name as a shop ID, shows the mask and calls
 * NetworkManager.GameChannelCall. In the callback it sends Message_S2C_UpgradeScene and hides the
 * mask. ClientCommand_C2S_UpgradeScene answers locally by echoing the request.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore.UD.Single;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.UpgradeScene
{
    #region C2S

    public class Command_C2S_UpgradeScene : CommandBase
    {
        protected override bool SimulateServer
        {
            get
            {
                return false;
            }
        }
        protected override void DoExcute(IMessage message)
        {
            // Unlike the other C2S commands, this test ignores IsSingleType; with SimulateServer
            // returning false the request goes over the network even in single mode.
            if (SimulateServer)
            {
                ClientCommand_C2S_UpgradeScene cmd = new ClientCommand_C2S_UpgradeScene();
                cmd.Excute(message);
                return;
            }
            Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(true);

            Data_C2S_UpgradeScene data = message.Data as Data_C2S_UpgradeScene;
            ShopUpgradeMessage msg = new ShopUpgradeMessage();
            msg.request = new ShopUpgradeRequest();
            // sceneName must be decimal integer text: "12" gives shopId 12, while text such as "A"
            // makes int.Parse throw FormatException before any request is sent.
            msg.request.shopId = int.Parse(data.sceneName);

            UnityEngine.Debug.Log(" msg.request.shopId" + msg.request.shopId);
            NetworkManager.GameChannelCall(msg, (packet) =>
            {
                ShopUpgradeMessage pktData = packet as ShopUpgradeMessage;
                Data_S2C_UpgradeScene udata = new Data_S2C_UpgradeScene();
                // The name is rebuilt from the returned number, so a sent "012" comes back as
                // "12".
                udata.sceneName = pktData.response.shopId.ToString();
                udata.upgradeLev = pktData.response.level;

                if (pktData.response.errorCode != ErrorCode.ERROR_OK)
                {
                    UnityEngine.Debug.LogError("场景升级失败！错误代码：" + pktData.response.errorCode);
                    udata.isSuccess = false;
                }
                else
                {
                    UnityEngine.Debug.LogWarning("场景升级成功！" + pktData.response.shopId + " : " + pktData.response.level);
                    udata.isSuccess = true;
                }

                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpgradeScene(udata));
                Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(false);
            });
        }
    }
    class ClientCommand_C2S_UpgradeScene : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_UpgradeScene data = message.Data as Data_C2S_UpgradeScene;
            // Echoes the request without any check: upgradeLev gets the current level unchanged,
            // isSuccess keeps its default false, and no mask is shown.
            Data_S2C_UpgradeScene cdata = new Data_S2C_UpgradeScene();
            cdata.sceneName = data.sceneName;
            cdata.upgradeLev = data.currentLev;
            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpgradeScene(cdata));
        }
    }
    #endregion
    #region S2C
    public class Command_S2C_UpgradeScene : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpgradeScene, GetData(message));
        }

        Data_S2C_UpgradeScene GetData(IMessage message)
        {
            Message_S2C_UpgradeScene msg = (Message_S2C_UpgradeScene)message;
            return msg.Data as Data_S2C_UpgradeScene;
        }
    }
    #endregion
}
