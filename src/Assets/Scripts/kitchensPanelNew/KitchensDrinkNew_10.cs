/*
 * Routes a made material into a matching drink cup that is already full. Start collects the first
 * MakingTrench cups when the tool is unlocked. AddMaterial looks up the material and searches the
 * active cups for the first one whose NowToolsTypeId appears in the material's FrontType list and
 * that reports full. It gives that cup the food at the same position in the Food list and reports
 * success or failure through the optional callback.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using System.Collections.Generic;
using System.Linq;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensDrinkNew_10 : MonoBehaviour
    {
        public kitchensPanel.KitchensPanelNew panel;
        //饮料杯子
        public List<KitchensDrinkItemNew_10> LorroVoItem = new List<KitchensDrinkItemNew_10>();
        private List<KitchensDrinkItemNew_10> LorroVoItemActive = new List<KitchensDrinkItemNew_10>();
        public string ToolsType;
        void Start()
        {
            //表中tool标识
            long grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
            var config = GameDataManager.Instance.getToolsData(ToolsType, grade);
            var levelId = panel.levelId;
            if (config != null)
            {
                // A missing config or a locked tool leaves the active list empty, so AddMaterial
                // then always reports false.
                for (int i = 0; i < LorroVoItem.Count; i++)
                {
                    if (i < config.MakingTrench)
                    {
                        if (panel.CheckUnlock(config.ToolsType.ToString()))
                        {
                            LorroVoItemActive.Add(LorroVoItem[i]);
                        }
                    }
                }
            }
        }

        public void AddMaterial(string _makeId, System.Action<bool> action = null)
        {
            var mat = Class_material.Data[_makeId];
            //成品对应位置.
            var frontarry = mat.FrontType.Split(';');
            for (int i = 0; i < LorroVoItemActive.Count; i++)
            {
                if (frontarry.Contains(LorroVoItemActive[i].NowToolsTypeId))
                {
                    // The cup type's position in FrontType picks the food at the same index. For
                    // example, FrontType "a;b" with Food "x;y" gives a cup of type b the food y.
                    var indexPos = new List<string>(frontarry).IndexOf(LorroVoItemActive[i].NowToolsTypeId);
                    var foods = mat.Food.Split(';');
                    // A matching cup that is not full is skipped, and the search moves on to the
                    // next cup.
                    if (LorroVoItemActive[i].isFull)
                    {
                        LorroVoItemActive[i].SetAddRawId(_makeId, mat.MaterialTypeLv, foods[indexPos]);
                        if (action != null) action(true);
                        // Returning after the first accepting cup means one call fills at most one
                        // cup.
                        return;
                    }
                }
            }
            if (action != null) action(false);
        }
    }
}
