/*
 * Loads a fixed list of Spine materials from one asset bundle through PoolManager into a
 * name-keyed dictionary and returns them by name. Init must run first, or every lookup returns
 * null.
 */
using System.Collections.Generic;
using UnityEngine;
using UDCore.UD.Unity;
using UDCore.UD.Single;

namespace Assets.Scripts.FrameWork.Managers.Pool
{
	/// <summary>
	/// 用来存放spin材质球
	/// </summary>
	public class PoolSpinMaterial : TSingle<PoolSpinMaterial>
	{
		private Dictionary<string, Material> mSpineMaterials = new Dictionary<string, Material>();

		public void Init()
		{
			//拿到默认的材质
			mSpineMaterials.Clear ();
			string[] defaultpreload = new string[]
			{
				"HiddenPass",
				"SkeletonGraphicDefault",
				"SkeletonGraphicTintBlack",
				"SkeletonPMAMultiply",
				"SkeletonPMAScreen"
			};
			for (int i = 0, iMax = defaultpreload.Length; i < iMax; ++i)
			{
				Material preMat = PoolManager.Instance.SpawnStaticSource (defaultpreload [i], "public/ns/extra/spinmaterial.unity3d", null) as Material;
				//材质放入字典
				if(preMat != null)
				{
					// The key is the loaded material's own name, not the requested one, so lookups
					// must use that name; a repeated name overwrites the earlier entry.
					mSpineMaterials [preMat.name] = preMat;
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
			// Null, empty and unknown names all return null rather than throwing.
			if (!string.IsNullOrEmpty (name) && mSpineMaterials.ContainsKey(name)) {
				return mSpineMaterials [name];
			}
			return null;
		}
	}
}
