/*
 * Shows a material's sprite by looking up its resource name for the id, spawning the "_e" sprite
 * from the pool under the kitchen main UI, and sizing the image natively.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanel
{
	public class MaterialMachineAnimationComp : MonoBehaviour
	{
		public Image MaterialTex;

		private void Start()
		{
		}

		public void SetMaterialTextByID(string id)
		{
			string resourceName = Class_material.Data[id].ResourceName;
			MaterialTex.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(resourceName + "_e", PanelViewName.KitchensMainUI, typeof(Sprite), isInstantiate: false) as Sprite;
			MaterialTex.SetNativeSize();
		}
	}
}
