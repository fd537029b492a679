/*
 * Clickable material that feeds its level into a linked smoothie tool, a double-milk tool, or
 * both. Start waits 0.1 seconds, then reads the material level and icon. When linked to
 * DoubleMilk, the object shows only if that tool's config exists and is unlocked. ClickMaterial
 * plays the click animation, dispatches the click-effect event, passes the level to each linked
 * tool, disables its own button and plays a sound. The button stays disabled until
 * SetBtnState(true) is called. KitchensSmoothie calls PlayAnimByIndex with the index of the cup it
 * fills.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensIceCube : MonoBehaviour
    {
        public kitchensPanel.KitchensPanelNew Panel;
        public KitchensSmoothie Smoothie;
        public KitchensDoubleMilk DoubleMilk;
        public Image ImgCube;
        //材料ID
        public string MaterialId;
        private string MaterialTypeLv;
        public Animation AniClick;
        public string AniName;
        public string soundClickName;
        //点击动效，甜品材料支持多种动画配置，通过索引筛选动画
        public List<string> AniClickAnims = new List<string>();
        public Button BtnClick;

        IEnumerator Start()
        {
            // MaterialTypeLv stays null until this wait ends, so a click before then passes null
            // to the linked tools.
            yield return new WaitForSeconds(0.1f);
            MaterialTypeLv = Class_material.Data[MaterialId].MaterialTypeLv;
            if (ImgCube != null)
            {
                ImgCube.sprite = Panel.LoadSprIcon(Class_material.Data[MaterialId].ResourceName);
            }
            // Without DoubleMilk, the object's active state is left unchanged.
            if (DoubleMilk != null)
            {
                if (DoubleMilk.ToolsConfig != null && Panel.CheckUnlock(DoubleMilk.ToolsConfig.ToolsType.ToString()))
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
        }

        public void ClickMaterial()
        {
            // The named material id is excluded from this click animation.
            if (AniClick != null && AniName != "" && MaterialId != "104101")
            {
                AniClick.Stop();
                AniClick.Play(AniName);
                float aniLength = AniClick[AniName].length;//动画播放的时间
            }
            //点击加入动效播放
            EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
            // Both links are checked separately, so an object with both set sends the level to
            // each.
            if (Smoothie != null)
            {
                Smoothie.AddIceCubtToItem(MaterialTypeLv);
            }
            if (DoubleMilk != null)
            {
                DoubleMilk.AddCupToItem(MaterialTypeLv);
            }
            SetBtnState(false);

            if (!string.IsNullOrEmpty(soundClickName))
            {
                FmodManager.Instance.PlayAudio(soundClickName);
            }
            else
            {
                FModBridge.GetFood();
            }
        }
        /// <summary>
        /// 播放材料中对应的动效,匹配材料出现几种状态
        /// </summary>
        /// <param name="index"></param>
        public void PlayAnimByIndex(int index)
        {
            // An index past the end of the list plays nothing. AniClick must be assigned whenever
            // the list has entries.
            if (AniClickAnims.Count > index)
            {
                string aniname = AniClickAnims[index];
                AniClick.Play(aniname);
            }
        }
        /// <summary>
        /// 设施按钮是否可点击
        /// </summary>
        /// <param name="state"></param>
        public void SetBtnState(bool state)
        {
            if (BtnClick != null)
                BtnClick.enabled = state;
        }
    }
}
