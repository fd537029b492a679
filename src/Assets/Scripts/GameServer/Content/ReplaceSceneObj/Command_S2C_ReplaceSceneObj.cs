/*
 * Unwraps a replace-scene-object reply and passes its Data_S2C_ReplaceSceneObj to
 * ServerManager.DoneCallBack under EnumMessageID.S2C_ReplaceSceneObj. That type declares no
 * fields, so the callback receives only the object or null.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.ReplaceSceneObj
{
	/// <summary>
	/// http请求替换场景物体返回
	/// </summary>
	public class Command_S2C_ReplaceSceneObj : CommandBase
	{
		protected override void DoExcute(IMessage message)
		{
			ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_ReplaceSceneObj, GetData(message));
		}

		/// <summary>
		/// 获取数据
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private Data_S2C_ReplaceSceneObj GetData(IMessage message)
		{
			// A message of another type leaves messageData null, so reading Data throws.
			var messageData = message as Message_S2C_ReplaceSceneObj;
			return messageData.Data as Data_S2C_ReplaceSceneObj;
		}
	}
}
