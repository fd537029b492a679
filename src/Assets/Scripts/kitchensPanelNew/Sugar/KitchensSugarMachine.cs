/*
 * Runs one sugar machine on the kitchen panel. On start it reads the machine's tool config for its
 * level, enables that many bowls (or none while locked), and may subscribe to a ready event that
 * in turn subscribes to an unlock-effect event. Callers fill free bowls through AddCubeToItem,
 * which appends each item's font type to a running output id. Once no bowl is free, ClickMaterial
 * passes "412" plus that id to the material handler, plays click feedback and resets every bowl.
 * The active-bowl list and the two id strings are the state these steps share.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.kitchensPanelNew.LorroVo;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component.Effect;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Sugar
{
    public class KitchensSugarMachine : MonoBehaviour
    {

        public KitchensPanelNew PanelNew;

        //机器类型
        public string ToolsType;

        //材料处理脚本
        public KitchensLorroVoMaterial LorroVoMaterial;

        // 机器碗状态
        public List<KitchensSugarMachineItem> SugarItem = new List<KitchensSugarMachineItem>();
        /// <summary>
        /// Holds only the bowls enabled in OpenCups; adding, checking and clearing all work on this
        /// list, never on SugarItem.
        /// </summary>
        private List<KitchensSugarMachineItem> mSugarItemActive = new List<KitchensSugarMachineItem>();

        /// <summary>
        /// Grows by one fontType per filled bowl: two bowls filled with "a" then "b" give "ab", so
        /// ClickMaterial sends "412ab".
        /// </summary>
        private string mOutMaterialId = string.Empty;
        /// <summary>
        /// Only the most recently placed material is kept; IsSameSugar compares against it.
        /// </summary>
        private string mPlacematerialID = string.Empty;
        // 配置
        private Class_tools mToolsConfig;
        //点击动画
        public Animation AniClick;
        public string AniName;

        public Animation AniFullClick;

        //数字
        public int Number;
        
        // 记录点击声音事件
        public string soundClickName;
        
        public string newTabAnimName;  
        public string newTabEffect;  
        private TemplateEffectCachePlay effectPlay;

        private void Start()
        {
            // PlayUnlockAnim relies on this component being present on the same object.
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            // Trailing whitespace is trimmed for both lookups.
            int toolsLv = PanelNew.GetToolTypeLv(ToolsType.TrimEnd());
            // If no config is found, no bowls are registered and neither listener is added.
            mToolsConfig = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, toolsLv);
            if (mToolsConfig != null)
            {
                //机器碗的数量
                if (PanelNew.CheckUnlock(mToolsConfig.ToolsType.ToString()))
                {
                    // MakingTrench sets the bowl count: a value of 2 with four SugarItem entries
                    // enables the first two and hides the other two.
                    OpenCups(mToolsConfig.MakingTrench, toolsLv);
                }
                else
                {
                    // When locked, every bowl is hidden and the active list stays empty.
                    OpenCups(0, 0);
                }
                
                // 解锁新机器时会播放动画
                if (PanelNew.CheckUnlock(ToolsType) && mToolsConfig.IsShowAnimation == 1)
                {
                    // Subscription happens in two stages: the unlock listener is added only after
                    // the panel reports it is ready.
                    EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
                }
            }
        }

        private void OnReadyStart(CoreEvent<bool> e)
        {
            // Only a machine whose unlock animation has not yet been played listens for the effect
            // event.
            if(!PanelNew.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            // Unsubscribes at once, so the ready handler runs at most once.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        private void OnDestroy()
        {
            // 保险起见移除事件监听
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            // Both removals are made because either listener may still be registered at destroy
            // time.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        // 杯子状态
        private void OpenCups(int count, int grade)
        {
            for (int i = 0; i < SugarItem.Count; i++)
            {
                // A count larger than SugarItem.Count simply enables every bowl.
                if (i < count)
                {
                    SugarItem[i].InitMsg(mToolsConfig, grade);
                    mSugarItemActive.Add(SugarItem[i]);
                }
                else
                {
                    SugarItem[i].gameObject.SetActive(false);
                }
            }
        }

        //添加糖到机器碗上
        public bool AddCubeToItem(string materialtypeLv,string fontType)
        {
            var flag = false;
            // The first free bowl in list order takes the material; when all are busy it returns
            // false and both ids stay unchanged.
            for (int i = 0; i < mSugarItemActive.Count; i++)
            {
                if (!mSugarItemActive[i].isWork)
                {
                    this.mPlacematerialID = materialtypeLv;
                    mSugarItemActive[i].AddIceCube(materialtypeLv);
                    mOutMaterialId += fontType;
                    flag=true;
                    break;
                }
            }

            return flag;
        }

        //判断糖块糖稀是否符合机器要求
        private bool IsSameSugar(string makeId)
        {
            var flag = false;
            
            // An empty placed id never matches, so after ClearState this always returns false.
            if (!string.IsNullOrEmpty(mPlacematerialID)
                && mPlacematerialID.Equals(makeId))
            {
                flag = true;
            }

            return flag;
        }

        //判断机器是否还能继续添加糖块糖稀
        public bool CanAddSugar()
        {
            var flag = false;
            // True while at least one active bowl is free.
            for (int i = 0; i < mSugarItemActive.Count; i++)
            {
                if (!mSugarItemActive[i].isWork)
                {
                    flag = true;
                    break;
                }
            }

            return flag;
        }

        //点击材料
        public void ClickMaterial()
        {
            if (LorroVoMaterial == null)
            {
                return;
            }

            // Output happens only when every active bowl is filled; with no active bowls this is
            // false, so the click proceeds with an empty id.
            if (CanAddSugar())
            {
                return;
            }

            var outId = "412" + mOutMaterialId;
            if (LorroVoMaterial.CanMakeMachine())
            {
                //添加点击动画
                if (AniClick != null)
                {
                    AniClick.Stop();
                    AniClick.gameObject.SetActive(true);
                    // The object is activated in any case, but the clip plays only when it is
                    // named and exists.
                    if (AniName != "" && AniClick.GetClip(AniName) != null)
                        AniClick.Play(AniName);
                }

                if (LorroVoMaterial != null)
                {
                    // A failed add only shows a tip; the effect, the sound and the reset still
                    // follow.
                    if (!LorroVoMaterial.AddCubeToItem(outId,Number))
                    {
                        UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("Tips_No_Cotton"));
                    }
                }

                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
                if (!string.IsNullOrEmpty(soundClickName))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
                }
                else
                {
                    FModBridge.GetFood();
                }
                
                // Bowls are cleared only on this path; when CanMakeMachine is false, their
                // contents remain.
                ClearState();
            }
            else
            {
                FModBridge.GiveWrongFood();
            }
        }
        
        // 清理组件
        private void ClearState()
        {
            for (int i = 0; i < mSugarItemActive.Count; i++)
            {
                mSugarItemActive[i].ClearState();
            }

            mOutMaterialId = string.Empty;
            mPlacematerialID = string.Empty;
        }

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // The event data is compared with ToolsType parsed as an integer, so only the machine
            // that matches reacts.
            if(e.Data == Int32.Parse(ToolsType))
            {
                AniClick.Stop();
                AniClick.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel, 0f);
                effectPlay.showEffect(true);
                // Removes itself after the first match, so the animation plays once.
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
