/*
 * Runs the milk machine, which feeds materials into its shake slots. Start picks the active slots
 * from the machine tool's data: the first MakingTrench entries of LorroVoItem, and only when the
 * tool is unlocked. AddMaterial scans the active slots in order. It gives the material to the
 * first slot whose current tool type appears in the material's FrontType list and whose isFull
 * flag is set, then reports the outcome through the optional callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.kitchensPanelNew.Milk
{
    public class KitchensMilkNew : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public string ToolsType;
        public string MachineToolsType;
        public List<KitchensMilkShakeItemBase> LorroVoItem = new List<KitchensMilkShakeItemBase>();
        private List<KitchensMilkShakeItemBase> LorroVoItemActive = new List<KitchensMilkShakeItemBase>();

        private void Start()
        {
            long nLv = panel.GetToolTypeLv(MachineToolsType.TrimEnd());
            Class_tools tools = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.getToolsData(MachineToolsType, nLv);
            int levelId = panel.levelId;
            if (tools == null)
                return;

            for (int i = 0; i < LorroVoItem.Count; i++)
            {
                // The unlock check is the same for every i, so either no slot is active or the
                // first MakingTrench slots are. For example, with MakingTrench 2 and four items,
                // slots 0 and 1 become active.
                if (i < tools.MakingTrench && panel.CheckUnlock(Convert.ToString(tools.ToolsType)))
                {
                    LorroVoItemActive.Add(LorroVoItem[i]);
                }
            }
        }

        public void AddMaterial(string _makeId, Action<bool> action = null)
        {
            Class_material material = Class_material.Data[_makeId];
            var frontTypes = material.FrontType.Split(';');

            for (int i = 0; i < LorroVoItemActive.Count; i++)
            {
                var item = LorroVoItemActive[i];
                if (frontTypes.Contains(item.NowToolsTypeId))
                {
                    // FrontType and Food are parallel semicolon lists. For example, FrontType
                    // "a;b" with Food "x;y" and a slot type "b" gives index 1, so food "y".
                    int index = new List<string>(frontTypes).IndexOf(item.NowToolsTypeId);
                    var foods = material.Food.Split(';');
                    if (item.isFull)
                    {                       
                        // MaterialTypeLv goes in as the slot's new tool type, so the next material
                        // must list that value in its FrontType to follow on.
                        item.AddMaterial(_makeId, material.MaterialTypeLv, foods[index]);
                        if (action != null)
                        {
                            action(true);
                        }
                        
                        // Only the first matching slot receives the material.
                        return;
                    }
                }
            }

            // Reached when no active slot matched, so the caller gets false.
            if (action != null)
            {
                action(false);
            }
        }
    }
}
