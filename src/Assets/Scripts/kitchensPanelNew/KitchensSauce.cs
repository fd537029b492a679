/*
 * Sets up a seasoning button from the tool data for its type and current level, then on click asks
 * the linked stove to put that button's output material into a pot, broadcasting the click
 * position and playing a success or failure sound. A locked tool hides the button. If no tool data
 * is found, the button stays visible but keeps a null material ID.
 */
using UDCore;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;

namespace Assets.Scripts.kitchensPanelNew
{
    //调料面板
    public class KitchensSauce : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public KitchensStove Stove;
        public Image imgSauce;
        public string ToolsType;
        private string OutputMaterialID;
        public Animation aniClick;
        public string soundClickName;
        void Start()
        {
            long level = panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools tools = GameDataManager.Instance.getToolsData(ToolsType, level);
            if (tools != null)
            {
                if (panel.CheckUnlock(tools.ToolsType.ToString()))
                {
                    OutputMaterialID = tools.OutputMaterialID;
                    imgSauce.sprite = panel.LoadSprIcon(tools.ResourceName);
                    imgSauce.SetNativeSize();

                    // The effect list counts from zero while levels count from one, so level 1
                    // turns on aniFxList[0] and level 3 turns on aniFxList[2].
                    if (aniFxList[(int)level - 1] != null)
                        aniFxList[(int)level - 1].SetActive(true);
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
        }
        //鼠标点击原料
        public void ClickMaterial()
        {
            if (aniClick != null)
            {
                // Stopping first rewinds the animation, so a quick second click restarts it from
                // the beginning.
                aniClick.Stop();
                aniClick.Play();
            }

            //广播点击的坐标
            if (Stove.AddSauceCubeToItem(OutputMaterialID))
            {
                // The broadcast and the success sound happen only when the stove accepted the
                // material; a rejection plays only the wrong-food sound.
                EventMgr.Instance.DispatchEvent<Vector3>(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                //添加成功就播放添加成功的声音
                if (!string.IsNullOrEmpty(soundClickName))
                    FmodManager.Instance.PlayAudio(soundClickName);
                else
                    FModBridge.GetFood();
            }
            else
            {
                FModBridge.GiveWrongFood();
            }

        }
        public List<GameObject> aniFxList = new List<GameObject>();
    }
}
