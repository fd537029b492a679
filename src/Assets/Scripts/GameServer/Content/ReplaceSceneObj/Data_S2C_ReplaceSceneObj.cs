using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ReplaceSceneObj
{
	/// <summary>
	/// 替换场景物体 返回
	/// </summary>
	public class Data_S2C_ReplaceSceneObj : IData
	{
		
	}
}
