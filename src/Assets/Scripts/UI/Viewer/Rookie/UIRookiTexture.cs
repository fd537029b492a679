/*
 * Spawns a pooled prefab named by LangugeImage as a child of this object and destroys it when this
 * component is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class UIRookiTexture : MonoBehaviour
    {
        private GameObject textureGo;
		void Start ()
        {

        }

        public void InitData(Class_rookie rookiData)
        {
            //---绑定数据
            if (!string.IsNullOrEmpty(rookiData.LangugeImage))
            {
                textureGo = TSingleBehaviour<PoolManager>.Instance.Spawn(rookiData.LangugeImage, PanelViewName.RookiePanel, typeof(GameObject), true) as GameObject;
                if (textureGo != null)
                {
                    // Passing worldPositionStays as false keeps the prefab's local layout under
                    // the new parent.
                    textureGo.transform.SetParent(transform, false);
                }
            }
           

        }

        void OnDisable()
        {
            if (textureGo != null)
            {
                // After Destroy, Unity's overloaded null check makes textureGo compare equal to
                // null, so a second disable skips this step.
                Destroy(textureGo);
            }
        }
        void Update()
        {

        }
	}
}
