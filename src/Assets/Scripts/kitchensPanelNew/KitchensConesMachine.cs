/*
 * Sets up one cone machine when it starts. It reads the machine's tool level from the panel and
 * fetches that tool's data. If the panel reports the tool type as unlocked, it shows the machine
 * sprite and opens MakingTrench cone slots at that grade. Otherwise it hides every slot and
 * deactivates itself. If no tool data is found, nothing is changed.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;
namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensConesMachine : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public Image imgConeMachine;
        public string ToolsType;
		public global::System.Collections.Generic.List<global::Assets.Scripts.kitchensPanelNew.KitchensConeItem> coneItems = new global::System.Collections.Generic.List<global::Assets.Scripts.kitchensPanelNew.KitchensConeItem>();
		private global::System.Collections.Generic.List<global::Assets.Scripts.kitchensPanelNew.KitchensConeItem> coneItemsActive = new global::System.Collections.Generic.List<global::Assets.Scripts.kitchensPanelNew.KitchensConeItem>();
		private int grade;
        private bool isWork;
        public string soundClickName;
        public string SmoothieMakingSound;
        private void Start()
        {
            // TrimEnd with an empty character array removes trailing white space, so a stray space
            // typed into the inspector does not break the lookups by type.
            this.ToolsType = this.ToolsType.TrimEnd(new char[0]);
            this.grade = this.panel.GetToolTypeLv(this.ToolsType.TrimEnd(new char[0]));
            Class_tools toolsData = TSingleBehaviour<GameDataManager>.Instance.getToolsData(this.ToolsType, this.grade);
            if (toolsData != null)
            {
                if (this.panel.CheckUnlock(toolsData.ToolsType.ToString()))
                {
                    this.imgConeMachine.sprite = this.panel.LoadSprIcon(toolsData.ResourceName);
                    this.imgConeMachine.SetNativeSize();
                    this.OpenCups(toolsData.MakingTrench);
                }
                else
                {
                    this.OpenCups(0);
                    base.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// The first count slots are initialised and collected as active, and the rest are hidden.
        /// For example, with 3 slots and count 2, slots 0 and 1 open and slot 2 is hidden. A count
        /// of 0 hides every slot.
        /// </summary>
        private void OpenCups(int count)
        {
            for (int i = 0; i < this.coneItems.Count; i++)
            {
                if (i < count)
                {
                    this.coneItems[i].InitData(this.grade);
                    this.coneItemsActive.Add(this.coneItems[i]);
                }
                else
                {
                    this.coneItems[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
