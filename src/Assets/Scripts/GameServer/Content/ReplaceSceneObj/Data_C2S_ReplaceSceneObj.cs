using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ReplaceSceneObj
{
	/// <summary>
	/// 替换场景物体协议
	/// </summary>
	public class Data_C2S_ReplaceSceneObj : IData
	{
		

	}
}
