/*
 * Sets up an ingredient button from the tool data for ToolsType at the panel's level, showing its
 * icon and that level's standby animation. On click it offers the tool's output material to the
 * linked KitchensSmoothie, and the result picks the feedback event and sound.
 */
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew
{
    public class Kitchensjuice_6  : MonoBehaviour {
        public KitchensPanelNew panel;
        public KitchensSmoothie Smoothie;
        public Image imgjuice;

        public string ToolsType;
        private string OutputMaterialID;
        public List<GameObject> aniStandbyList = new List<GameObject>();
        public Animation aniClick;
        public string soundClickName;

        void Start()
        {
            // The level is looked up with trailing whitespace trimmed from the type, but the tool
            // data is fetched with the type as it stands.
            long grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools Tools = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, grade);
            if (Tools !=null)
            {
                OutputMaterialID = Tools.OutputMaterialID;
                imgjuice.sprite=panel.LoadSprIcon(Tools.ResourceName);
                imgjuice.SetNativeSize();
                // The standby list is indexed from zero by level, so level 1 uses the first entry.
                if (aniStandbyList[(int)grade - 1]!=null)
                {
                    aniStandbyList[(int)grade - 1].SetActive(true);
                }
            }
        }
        
        public void ClickMaterial()
        {
            if (aniClick!=null)
            {
                aniClick.Stop();
                // The click animation plays whether or not the smoothie accepts the material.
                aniClick.Play();
            }
            // A false result only plays the wrong-food sound; no click effect event is sent.
            if (Smoothie.AddIceCubtToItem(OutputMaterialID))
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                if(!string.IsNullOrEmpty(soundClickName)) {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
                } else {
                    FModBridge.GetFood();
                }
            }
            else {
                FModBridge.GiveWrongFood();                
            }
        }
    }
}
