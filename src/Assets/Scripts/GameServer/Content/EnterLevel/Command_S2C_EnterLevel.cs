/*
 * Receives the level entry result message and hands its Data_S2C_EnterLevel to
 * ServerManager.DoneCallBack under the S2C_EnterLevel id.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.EnterLevel {
    public class Command_S2C_EnterLevel:CommandBase 
    {
		protected override void DoExcute(IMessage message)
		{
			TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_EnterLevel, GetData(message));
		}
        
		/// <summary>
		/// If the message is not a Message_S2C_EnterLevel, the first cast gives null and reading
		/// Data throws.
		/// </summary>
		private Data_S2C_EnterLevel GetData(IMessage message)
		{
            return (message as Message_S2C_EnterLevel).Data as Data_S2C_EnterLevel;
        } 
    }
}
