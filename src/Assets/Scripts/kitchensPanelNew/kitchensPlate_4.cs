/*
 * Shows the icon of the material named by MaterialId on a plate in the main kitchen view, and
 * caches that material's type level.
 */
using Assets.Scripts.kitchensPanel;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew
{
    public class kitchensPlate_4 : MonoBehaviour
    {
        public KitchensPanelNew panel;//panel
        public KitchensLorroVo_4 LorroVo_4;//LorroVo

        //放入游戏主界面锅子上的材料图片
        public Image imgPlate;
        /// <summary>
        /// 材料ID
        /// </summary>
        public string MaterialId;
        string MaterialTypeLv;
        void Start()
        {
            // MaterialId must be a key of Class_material.Data, since both lookups here index it
            // directly.
            MaterialTypeLv = Class_material.Data[MaterialId].MaterialTypeLv;
            imgPlate.sprite = this.panel.LoadSprIcon(Class_material.Data[MaterialId].ResourceName);
        }
        public void ClickMaterial()
        {

        }
    }
}
