/*
 * Holds the S2C_UpdateOutPut handler, which passes the unwrapped Data_S2C_UpdateOutPut to
 * ServerManager.DoneCallBack. It also declares the request payload, which carries a shopID, and
 * the reply payload, which carries isSuccess, shopID and profit.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateOutPut
{
    public class Command_S2C_UpdateOutPut : CommandBase
    {

        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(MessageRegister.EnumMessageID.S2C_UpdateOutPut, GetData(message));
        }

        Data_S2C_UpdateOutPut GetData(IMessage message)
        {
            return (message as Message_S2C_UpdateOutPut).Data as Data_S2C_UpdateOutPut;
        }
    }
    public class Data_C2S_UpdateOutPut : IData
    {
        public int shopID;
    }
    public class Data_S2C_UpdateOutPut : IData
    {
        /// <summary>
        /// These public fields start as false, 0 and 0 until whoever builds the reply sets them.
        /// </summary>
        public bool isSuccess;
        public int shopID;
        public int profit;
    }
}
