/*
 * Loads the default and fade SpriteRenderer materials through PoolManager.Spawn into a name-keyed
 * dictionary and returns them by name. Init clears the dictionary and refills it, so it can run
 * again.
 */
using System.Collections.Generic;
using UnityEngine;
using UDCore.UD.Unity;
using UDCore.UD.Single;

namespace Assets.Scripts.FrameWork.Managers.Pool
{
	/// <summary>
	/// 用来存放SpriteRenderer材质球
	/// </summary>
	public class PoolSpriteRenderMaterial : TSingle<PoolSpriteRenderMaterial>
	{
		private Dictionary<string, Material> mSpriteRenderMaterials = new Dictionary<string, Material>();

		public void Init()
		{
			//拿到默认的材质
			mSpriteRenderMaterials.Clear ();
			string[] defaultpreload = new string[] 
			{
				SpriteRenderMaterialNames.Default,
				SpriteRenderMaterialNames.Fade
			};
			for (int i = 0, iMax = defaultpreload.Length; i < iMax; ++i)
			{
				Material preMat = PoolManager.Instance.Spawn (defaultpreload[i], "public/ns/extra/spritedefault.unity3d", typeof(Material), false) as Material;
				//材质放入字典
				if(preMat != null)
				{
					// The key is the material's own name, so GetMaterial must be called with that
					// name.
					mSpriteRenderMaterials [preMat.name] = preMat;
				}
				else
				{
					// A failed load is only logged and then skipped, so later lookups for that
					// name return null.
					Debug.Log ("没放入字典");
				}
			}
		}

		/// <summary>
		 /// * [参数] ：name表示材料的名字 
		/// </summary>
		/// <returns>The material.</returns>
		/// <param name="name">Name.</param>
		public Material GetMaterial(string name)
		{
			if (!string.IsNullOrEmpty (name) && mSpriteRenderMaterials.ContainsKey (name)) {
				return mSpriteRenderMaterials [name];
			} else {
				// This log also fires when name is null or empty.
				Debug.Log ("没有得到：" + name + "这个材质球");
			}
			return null;
		}
	}

}
