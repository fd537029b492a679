/*
 * Runs one kitchen machine that, once its tool is unlocked, makes a single output food on a timer
 * and adds it to every unlocked cup that still has room. Start reads the tool's level and table
 * data, derives a food grade from the tool that makes the output food's only material, picks the
 * matching making animation and activates the first MakingTrench cups. A click starts the
 * startMaking coroutine only while idle and while some active cup is not full, and mWork blocks a
 * second start until the coroutine ends. The unlock effect is wired in two steps: the ReadyStart
 * event subscribes the unlock listener, and each handler removes itself after it fires.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI.Component.Effect;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers.Pool;
namespace Assets.Scripts.kitchensPanelNew.Milk
{
    public class KitchensCupCakeMachine : MonoBehaviour
    {
        /// <summary>
        /// 所在panel
        /// </summary>
        public KitchensPanelNew panel;
        /// <summary>
        /// Trimmed in Start and later parsed with int.Parse in PlayUnlockAnim, so it must hold
        /// digits once trimmed.
        /// </summary>
        public string ToolsType;
        public GameObject objCountDown;
        public Image imgProc;

        /// <summary>
        /// Set in Start only when the tool is unlocked, together with mCreateTime.
        /// </summary>
        private string mOutputFood;    // 产出物
        private float mCreateTime;
        /// <summary>
        /// True from a successful click until startMaking finishes, so repeated clicks during a run
        /// are ignored.
        /// </summary>
        private bool mWork = false;

        /// <summary>
        /// 按钮的动画
        /// </summary>
        public Animation ClickAnimation;
        /// <summary>
        /// 工作时的动画
        /// </summary>
        public Animation MakingAnimation;
        /// <summary>
        /// Chosen from MakingAniName by food grade; it stays unset when the list has fewer entries
        /// than the grade.
        /// </summary>
        private string mMakingAniName;
        /// <summary>
        /// 工作音效
        /// </summary>
        public string soundMakeingName;
        /// <summary>
        /// 点击animation
        /// </summary>
        public string clickAnimName;
        /// <summary>
        /// 解锁的Tab动画
        /// </summary>
        public string newTabAnimName;
        /// <summary>
        /// 解锁动效特效
        /// </summary>
        public string newTabEffect;

        private TemplateEffectCachePlay effectPlay;

        private void Start()
        {
            #region 特效
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            #endregion

            ToolsType = ToolsType.TrimEnd();//结尾都有空格,因为修正Bug,改动多,所以采用这种粗暴修正
            int toolTypeLv = panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools toolData = GameDataManager.Instance.getToolsData(ToolsType, toolTypeLv);
            if (toolData != null)
            {
                // The unlock check uses the table's ToolsType value, not the serialized field.
                if (panel.CheckUnlock(toolData.ToolsType.ToString()))
                {  // 工具是否已解锁
                    int foodGrade = 0;

                    string OUtFood = toolData.OutputFood;
                    if (Class_food.Data.ContainsKey(OUtFood))
                    {
                        // Only a single-material food yields a grade: Material "A" gives the level
                        // of A's tool, while "A;B" logs an error and leaves the grade at 0.
                        string[] materObj = Class_food.Data[OUtFood].Material.Split(';');
                        // 这里的index=0并不是第一个材料，而是只能取第一个元素，机器只能产出一种食物，因此配表和算法时都需注意 
                        if (materObj.Length == 1)
                        {
                            if (Class_material.Data.ContainsKey(materObj[0]))
                            {
                                string materTool = Class_material.Data[materObj[0]].ToolsType;
                                foodGrade = panel.GetToolTypeLv(materTool);
                            }
                        }
                        else
                            Debug.LogError("机器只能产出一种食物，配表有误或者方法使用有误");
                    }
                    // Clamping to 1 keeps the index foodGrade - 1 at zero or above.
                    if (foodGrade <= 0)
                    {
                        foodGrade = 1;
                    }
                    mCreateTime = toolData.MakingTime;
                    mOutputFood = toolData.OutputFood;

                    // 机器工作时的动画
                    if (MakingAniName.Count >= foodGrade)
                    {
                        mMakingAniName = MakingAniName[foodGrade - 1];
                        if (MakingAnimation != null)
                        {
                            MakingAnimation.gameObject.SetActive(true);
                            MakingAnimation.Play(mMakingAniName);
                            // Sets normalizedTime from the clip length instead of zero, so the
                            // state does not start from its first frame.
                            MakingAnimation[mMakingAniName].normalizedTime = MakingAnimation[mMakingAniName].clip.length;
                        }
                    }

                    // 打开杯子
                    OpenCups(toolData.MakingTrench, toolTypeLv, foodGrade);
                    if (toolData.IsShowAnimation == 1)//是否需要动画
                    {
                        // Only tools flagged with 1 wait for ReadyStart and can later show the
                        // unlock effect.
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
                    }
                }
                else
                {
                    // A count of 0 hides every cup before the machine itself is disabled.
                    OpenCups(0, 0, 0);
                    gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 开始播放动画时通知
        /// </summary>
        /// <param name="e"></param>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            //没有播放过解锁的,一直添加监听
            if (!panel.CheckToolsPlayed(ToolsType))
            {
                // Skipped when the unlock effect for this tool has already been played.
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            // Removes itself so this subscription happens at most once per ReadyStart.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        private void OnDestroy()
        {
            // Drops both handlers in case the object is destroyed before they removed themselves.
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// Order matters: OpenCups activates the first entries up to the trench count and hides the
        /// rest.
        /// </summary>
        public List<KitchensMilkShakeItemBase> milkShakeItem = new List<KitchensMilkShakeItemBase>();
        /// <summary>
        /// Filled only by OpenCups; it is the set that CanMakeMilk and AddMileShakeToItem work on.
        /// </summary>
        List<KitchensMilkShakeItemBase> mMilkShakeItemActive = new List<KitchensMilkShakeItemBase>();
        public List<string> MakingAniName = new List<string>();

        /// <summary>
        /// 所有杯子都需要开始激活
        /// </summary>
        void OpenCups(int count, int grade, int foodgrade)
        {
            // Example: count 2 with four items initializes and records items 0 and 1 and hides
            // items 2 and 3.
            for (int i = 0; i < milkShakeItem.Count; i++)
            {
                if (i < count)
                {
                    milkShakeItem[i].InitData(foodgrade, grade, count);
                    mMilkShakeItemActive.Add(milkShakeItem[i]); // 记录解锁的杯子
                }
                else
                {
                    milkShakeItem[i].SetVisible(false);
                }
            }
        }

        /// <summary>
        /// When no active cup has room, a click only plays the click animation.
        /// </summary>
        public void ClickMileShakeMachine()
        {
            if (!mWork)
            {
                if (CanMakeMilk())
                {
                    SetWorkStatus(true);
                    StartCoroutine("startMaking");
                }
                else
                {
                    if (ClickAnimation != null)
                    {
                        ClickAnimation.Play(clickAnimName);
                    }
                }
            }
        }

        IEnumerator startMaking()
        {
            // The click effect is sent with the machine's world position.
            EventMgr.Instance.DispatchEvent<Vector3>(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
            if (MakingAnimation != null)
            {
                MakingAnimation.Play(mMakingAniName);
                // Speed is clip length divided by the making time, so one play spans the whole
                // run: a 2 s clip over 4 s plays at 0.5.
                if (this.PartyMakingTime > 0)
                    MakingAnimation[mMakingAniName].speed = (float)(MakingAnimation[mMakingAniName].clip.length / this.PartyMakingTime);
                else
                    MakingAnimation[mMakingAniName].speed = (float)(MakingAnimation[mMakingAniName].clip.length / mCreateTime);
            }
            // The countdown bar is shown only when the panel supplies no override time.
            if (this.PartyMakingTime == 0)
            {
                imgProc.fillAmount = 0;
                objCountDown.SetActive(true);
                // Linear fill from 0 to 1 over the same duration as the wait below.
                imgProc.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
                yield return new WaitForSeconds(mCreateTime);
                objCountDown.SetActive(false);
            }
            else
            {
                yield return new WaitForSeconds(this.PartyMakingTime);
            }
            // The food is added only after the wait, and the work state is cleared last so no new
            // run can start earlier.
            AddMileShakeToItem();
            SetWorkStatus(false);
        }

        void AddMileShakeToItem()
        {
            // Each non-full active cup gets one item per run.
            for (int i = 0; i < mMilkShakeItemActive.Count; i++)
            {
                if (!mMilkShakeItemActive[i].isFull)
                {
                    mMilkShakeItemActive[i].AddMileShake(mOutputFood);
                }
            }
        }

        bool CanMakeMilk()
        {
            // An empty active list returns false, so a machine with no open cups never starts.
            bool result = false;
            for (int i = 0; i < mMilkShakeItemActive.Count; i++)
            {
                if (!mMilkShakeItemActive[i].isFull)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// The panel's override time; zero means the tool's own MakingTime is used.
        /// </summary>
        float PartyMakingTime
        {
            get
            {
                return panel.KitchensMakingTime;
            }
        }
        bool ForbidGoBad
        {
            get
            {
                return panel.ForbidGoBad;
            }
        }

        /// <summary>
        /// 设置工作状态
        /// </summary>
        void SetWorkStatus(bool result)
        {
            mWork = result;
            // The loop sound is started on true and stopped on false, and only when a sound name
            // is set.
            if (!string.IsNullOrEmpty(soundMakeingName))
            {
                if (mWork)
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(soundMakeingName);
                }
                else
                {
                    TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundMakeingName);
                }

            }
        }
        /// <summary>
        /// 检查后播放解锁动画加特效
        /// </summary>
        /// <param name="e"></param>
        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // The event carries a tool id, compared with the parsed ToolsType so only the matching
            // machine reacts.
            if (e.Data == int.Parse(ToolsType))
            {
                ClickAnimation.Stop();
                ClickAnimation.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel, 0f);
                effectPlay.showEffect(true);
                // Unsubscribes after a match, so the unlock animation and effect play once.
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
