/*
 * Applies a server-list reply. It first stores the data in ChannelDataManager, then passes the
 * same data to ServerManager's done callback for S2C_GetServerList. Because of this order, any
 * callback already finds the channel data updated.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.GetServerList
{
    public class Command_S2C_GetServerList : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ChannelDataManager>.Instance.ResetServer(GetData(message));
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_GetServerList, GetData(message));
        }

        Data_S2C_GetServerList GetData(IMessage message)
        {
            // This cast assumes a Message_S2C_GetServerList carrying Data_S2C_GetServerList; any
            // other message makes this return null or throw.
            return (message as Message_S2C_GetServerList).Data as Data_S2C_GetServerList;
        }
    }
}
