/*
 * Delivers a chapter-select result: the S2C message's data is cast back to Data_S2C_ChapterSelect
 * and handed to ServerManager.DoneCallBack under S2C_ChapterSelect.
 */
namespace Assets.Scripts.GameServer.Content.ChapterSelect
{
    using Assets.Scripts.GameServer.Base;
    using Assets.Scripts.GameServer.Interface;
    using Assets.Scripts.GameServer.MessageRegister;
    using UDCore.UD.Single;

 
    public class Command_S2C_ChapterSelect : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_ChapterSelect, this.GetData(message));
        }
        //返回数据的具体接口，由cs网络请求返回的数据下发
        private Data_S2C_ChapterSelect GetData(IMessage message)
        {
            // A message of another type makes the first as-cast null, so the Data access throws.
            // Data of another type yields null.
            return (message as Message_S2C_ChapterSelect).Data as Data_S2C_ChapterSelect;
        }
    }
}
