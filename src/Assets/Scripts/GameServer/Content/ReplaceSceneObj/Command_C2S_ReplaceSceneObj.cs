/*
 * Routes the replace-scene-object request. In single-player mode, or when SimulateServer is true,
 * the message goes to ClientCommand_C2S_ReplaceSceneObj. In other modes the payload is read as
 * Data_C2S_ReplaceSceneObj, a type that declares no fields.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.ReplaceSceneObj
{
	/// <summary>
	/// http请求替换场景物体
	/// </summary>
	public class Command_C2S_ReplaceSceneObj : CommandBase
	{
		protected override void DoExcute(IMessage message)
		{
			if(ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
			{
				var commad = new ClientCommand_C2S_ReplaceSceneObj();
				commad.Excute(message);
			}
			else
			{
				var data = message.Data as Data_C2S_ReplaceSceneObj;
			}
		}
	}
	
	internal class ClientCommand_C2S_ReplaceSceneObj : ICommand
	{
		public void Excute(IMessage message)
		{
			var data = message.Data as Data_C2S_ReplaceSceneObj;

		}
	}
}
