/*
 * Receives the dungeon map result message and hands its Data_S2C_DungeonMap to
 * ServerManager.DoneCallBack under the S2C_DungeonMap id.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.DungeonMap {
    public class Command_S2C_DungeonMap:CommandBase 
    {
		protected override void DoExcute(IMessage message)
		{
			TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_DungeonMap, GetData(message));
		}
        
		/// <summary>
		/// If the message is not a Message_S2C_DungeonMap, the first cast gives null and reading
		/// Data throws.
		/// </summary>
		private Data_S2C_DungeonMap GetData(IMessage message)
		{
            return (message as Message_S2C_DungeonMap).Data as Data_S2C_DungeonMap;
        } 
    }
}
