/*
 * Delivers a chapter-unlock result by casting the S2C message's data to Data_S2C_ChapterUnlock and
 * passing it to ServerManager.DoneCallBack under S2C_ChapterUnlock.
 */
namespace Assets.Scripts.GameServer.Content.ChapterUnlock
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using Assets.Scripts.GameServer.MessageRegister;
    using UDCore.UD.Single;


    /// <summary>
    /// 返回章节解锁的网络请求数据
    /// </summary>
    public class Command_S2C_ChapterUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_ChapterUnlock, this.GetData(message));
        }
        //返回数据的具体接口，由cs网络请求返回的数据下发
        private Data_S2C_ChapterUnlock GetData(IMessage message)
        {
            // Throws if the message is not a Message_S2C_ChapterUnlock, and returns null if its
            // data is of some other type.
            return (message as Message_S2C_ChapterUnlock).Data as Data_S2C_ChapterUnlock;
        }
    }
}
