/*
 * Drives one drink machine on the kitchen panel. Start reads the tool data for the machine's
 * current grade and hides the machine if that tool is locked. Otherwise it enables the first
 * MakingTrench cup slots and starts production. Each run is a coroutine: it starts filling the
 * first non-full active cup, waits the making time, hands the output food to that cup, and runs
 * again while any active cup is still not full. After that the machine idles until ContinueMaking
 * is called. A chain of two event listeners plays a one-time unlock animation and particle effect.
 */
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Drink
{
    public class KitchensDrinkMachineNew : MonoBehaviour
    {
        public Assets.Scripts.kitchensPanel.KitchensPanelNew panel;     /**<  饮料页签菜单 > */  /**<  MonoBehaviour 成员 > */
        public RawImage imgDrinkMachine;                                /**<  饮料机图片 > */
                                                                        /**<  页签ToolsType > */
        public string ToolsType;
        /**<  CD中 > */
        public GameObject CountDownObj;
        /**<  CDUI > */

        public Image CountDownProc;
        /// <summary>
        /// Index into drinkCupItemActive, not drinkCupItem, of the cup AddWaterToCup picked.
        /// DrinkMachineToCup delivers to this same index later in the run. If no cup was non-full,
        /// it keeps its previous value.
        /// </summary>
        private int addWaiterid;    /**<  加料机器索引 > */
        private string mOutputFood;
        private float mCreateTime;
        private bool mDrinkOk;
        private bool mWork;
        public string soundMakeingName;
        /// <summary>
        /// 饮料机按钮动画
        /// </summary>
        public Animation mClickAnim;

        /// <summary>
        /// 出饮料时是否停止播放的动画 一个机器（如果有多个杯子）所有杯子按一个时间来出
        /// </summary>
        public List<Animation> MakingAniList = new List<Animation>();
        /// <summary>
        /// 饮料杯
        /// </summary>
        public List<KitchensDrinkItemNew> drinkCupItem = new List<KitchensDrinkItemNew>();
        private List<KitchensDrinkItemNew> drinkCupItemActive = new List<KitchensDrinkItemNew>();
        /// <summary>
        /// 咒符-金色 消失
        /// </summary>
        public string newTabAnimName;
        /// <summary>
        /// 咒符-金色 粒子
        /// </summary>
        public string newTabEffect;

        /// <summary>
        /// 特效管理
        /// </summary>
        private Assets.Scripts.UI.Component.Effect.TemplateEffectCachePlay effectPlay;
        /// <summary>
        /// Picked by grade from MakingAniList, so grade 1 uses element 0. It stays null when the
        /// list is shorter than the grade, and the static machine image then stays visible while
        /// making.
        /// </summary>
        private Animation mMakingAnimation;
        void Start()
        {

            effectPlay = GetComponent<Assets.Scripts.UI.Component.Effect.TemplateEffectCachePlay>();

            // Trimmed once here so the tool lookup, CheckToolsPlayed and the int.Parse in
            // PlayUnlockAnim all see the value without trailing whitespace.
            ToolsType = ToolsType.TrimEnd();
            int mGrade = panel.GetToolTypeLv(ToolsType.TrimEnd());

            Class_tools mDrinkMachineData = Assets.Scripts.FrameWork.Managers.GameDataManager.Instance.getToolsData(ToolsType, mGrade);

            if (mDrinkMachineData != null)
            {
                if (panel.CheckUnlock(mDrinkMachineData.ToolsType.ToString()))    //chek
                {
                    // The cup food level is the panel level of the tool type that makes the output
                    // food's only material. With no matching food, several materials or an unknown
                    // material, it stays 0 and is raised to 1 below.
                    int food_level = 0; //food grade
                    string food_id = mDrinkMachineData.OutputFood;
                    if (Class_food.Data.ContainsKey(food_id))
                    {
                        string[] strs = Assets.Scripts.FrameWork.Managers.GameDataManager.Instance.GetFoodDataById(food_id).Material.Split(';');
                        if (strs.Length == 1)
                        {
                            if (Class_material.Data.ContainsKey(strs[0]))
                            {
                                string material_tool_type = Assets.Scripts.FrameWork.Managers.GameDataManager.Instance.GetMaterialDataById(strs[0]).ToolsType;
                                food_level = panel.GetToolTypeLv(material_tool_type);
                            }
                        }
                        else
                        {
                            Debug.LogError("机器只能产出一种食物，配表有误或者方法使用有误");

                        }

                    }

                    if (food_level <= 0)
                    {
                        food_level = 1;
                    }
                    mCreateTime = mDrinkMachineData.MakingTime;
                    mOutputFood = mDrinkMachineData.OutputFood;
                    if (imgDrinkMachine != null)
                    {
                        imgDrinkMachine.texture = panel.LoadTextureIcon(mDrinkMachineData.ResourceName);
                        imgDrinkMachine.SetNativeSize();
                    }
                    if (MakingAniList.Count >= mGrade)
                    {
                        mMakingAnimation = MakingAniList[mGrade - 1];
                    }
                   
                    // MakingTrench is how many cup slots to enable. For example, with three slots
                    // and MakingTrench 2, slots 0 and 1 get InitData(food_level, 2) and slot 2 is
                    // hidden.
                    OpenCups(mGrade, mDrinkMachineData.MakingTrench, food_level);
                    if (mDrinkMachineData.IsShowAnimation == 1)
                    {
                        Assets.Scripts.Event.EventMgr.Instance.AddEventListener<bool>(Assets.Scripts.Event.EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
                    }
                }
                else
                {
                    // Deactivating first matters: OpenCups(0,0,0) hides every cup and then calls
                    // StartCreateDrink, which does nothing because activeSelf is now false.
                    gameObject.SetActive(false);
                    OpenCups(0, 0, 0);
                }
            }
            else
            {
                Debug.LogError("tools中找不到对应的数据：ToolsType = " + ToolsType + ", Grade = " + mGrade);
            }
        }


        /// <summary>
        /// 准备打开饮料机动作
        /// </summary>
        /// <param name="e"></param>
        private void OnReadyStart(Assets.Scripts.Event.CoreEvent<bool> e)
        {
            ///出完餐后检测是否解锁了新饮料机未播放的
            if (panel.CheckToolsPlayed(ToolsType) == false) /// 是否播放：true为播放
            {
                // Subscribes only while the panel reports this tool's unlock as not yet played.
                // PlayUnlockAnim removes this listener once the event matches.
                Assets.Scripts.Event.EventMgr.Instance.AddEventListener<int>(Assets.Scripts.Event.EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            // Removes itself, so the check runs on the first ready-start event only.
            Assets.Scripts.Event.EventMgr.Instance.RemoveEventListener<bool>(Assets.Scripts.Event.EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }



        private void OnDestroy()
        {
            Assets.Scripts.Event.EventMgr.Instance.RemoveEventListener<int>(Assets.Scripts.Event.EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            Assets.Scripts.Event.EventMgr.Instance.RemoveEventListener<bool>(Assets.Scripts.Event.EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// 显示饮料杯数量
        /// </summary>
        /// <param name="grade">机器等级</param>
        /// <param name="count">饮料机获得的杯子数量</param>
        /// <param name="foodgrade">机器等级</param>
        private void OpenCups(int grade, int count, int foodgrade)
        {
            // Slots are matched by position. Each non-null slot below count is initialised and
            // queued as active, and every later one is hidden. A null slot below count is only
            // warned about, so the active list then holds fewer than count cups.
            for (int i = 0; i < drinkCupItem.Count; i++)
            {
                if (drinkCupItem[i] != null)
                {
                    if (i < count)
                    {
                        drinkCupItem[i].InitData(foodgrade, count);
                        drinkCupItemActive.Add(drinkCupItem[i]);
                    }
                    else
                    {
                        drinkCupItem[i].gameObject.SetActive(false);
                    }
                }
                else
                {
                    Debug.LogWarning("没有设置预设位置");
                }
            }
            StartCreateDrink();
        }

        private void StartCreateDrink()
        {
            // A making time of 0, or an inactive machine, means no run starts and the work sound
            // is not started.
            if (mCreateTime != 0 && gameObject.activeSelf)
            {
                mDrinkOk = false;
                SetWorkStatus(true);
                StartCoroutine(StartMackingDrink());
            }
        }

        /// <summary>
        /// 机器开始做饮料
        /// </summary>
        /// <returns></returns>
        private System.Collections.IEnumerator StartMackingDrink()
        {
            // Starts the chosen cup's fill before waiting, passing both the tool's making time and
            // the panel override.
            AddWaterToCup(mCreateTime, PartyMakingTime);
            if (mMakingAnimation != null)
            {
                mMakingAnimation.Play();
                mMakingAnimation.gameObject.SetActive(true);
                imgDrinkMachine.enabled = false;
            }
            // A nonzero panel KitchensMakingTime replaces the tool's MakingTime. Otherwise frame
            // time is added until it exceeds mCreateTime, so with mCreateTime 2 the wait ends on
            // the first frame after 2 seconds.
            if (PartyMakingTime != 0)
            {
                yield return new UnityEngine.WaitForSeconds(PartyMakingTime);
            }
            else
            {
                float tim = 0;
                while (tim <= mCreateTime)
                {
                    yield return null;
                    tim += Time.deltaTime;
                }
            }
            // Work state and the making animation are reset before delivery, because the delivery
            // callback may start the next run at once.
            mDrinkOk = true;
            SetWorkStatus(false);
            if (mMakingAnimation != null)
            {
                mMakingAnimation.Stop();
                mMakingAnimation.gameObject.SetActive(false);
                imgDrinkMachine.enabled = true;
            }

            DrinkMachineToCup(mOutputFood, ToCupComplete);
        }

        /// <summary>
        /// 加到杯里动作
        /// </summary>
        /// <param name="addTime">制作时间</param>
        /// <param name="specialmakingtime">特殊制作时间</param>
        private void AddWaterToCup(float addTime, float specialmakingtime)
        {
            // Takes the first non-full cup in active order. If every cup is full, nothing starts.
            for (int i = 0; i < drinkCupItemActive.Count; i++)
            {
                if (!drinkCupItemActive[i].isFull)
                {
                    addWaiterid = i;

                    drinkCupItemActive[i].StartAdding(addTime, specialmakingtime);
                    break;
                }
            }
        }

        /// <summary>
        /// 饮料机把饮料加到杯子里
        /// </summary> 
        private void DrinkMachineToCup(string id, System.Action<bool> action)
        {

            bool isAir = false;
            // Delivers to the cup picked at the start of this run, then rescans all active cups.
            // With two cups, if the first run leaves cup 0 full, cup 1 is still not full, so isAir
            // is true and another run starts. Once both are full, isAir is false.
            if (drinkCupItemActive[addWaiterid] != null)
            {
                drinkCupItemActive[addWaiterid].AddDrink(id);
            }
            for (int i = 0; i < drinkCupItemActive.Count; i++)
            {
                if (!drinkCupItemActive[i].isFull)
                {
                    isAir = true;
                    break;
                }
            }
            action(isAir);

        }

        /// <summary>
        /// 继续工作或等老板上手
        /// </summary>
        /// <param name="isAir"></param>
        private void ToCupComplete(bool isAir)
        {
            // With no room left nothing restarts. mWork is already false from StartMackingDrink,
            // so ContinueMaking can resume later.
            mDrinkOk = false;
            if (isAir)
            {
                SetWorkStatus(true);
                if (mCreateTime != 0)
                {
                    StartCoroutine(StartMackingDrink());
                }
            }

        }

        /// <summary>
        /// 继续按制
        /// </summary>
        public void ContinueMaking()
        {
            // mWork keeps a second coroutine from starting while a run is in progress.
            if (!mWork)
            {
                SetWorkStatus(true);
                if (mCreateTime != 0)
                {
                    StartCoroutine(StartMackingDrink());
                }
            }
        }

        /// <summary>
        /// Read on every run; 0 means the tool's own MakingTime is used.
        /// </summary>
        private float PartyMakingTime { get { return panel.KitchensMakingTime; } }
        private bool ForbidGoBad { get { return panel.ForbidGoBad; } }

        private void SetWorkStatus(bool result)
        {
            mWork = result;
            if (!string.IsNullOrEmpty(soundMakeingName))
            {
                if (mWork)
                {
                    Assets.Scripts.FrameWork.Managers.FmodManager.Instance.PlayAudioLoop(soundMakeingName);
                }
                else
                {
                    Assets.Scripts.FrameWork.Managers.FmodManager.Instance.StopAudioLoop(soundMakeingName);
                }
            }
        }

        /// <summary>
        /// 解锁获得新饮料机
        /// </summary>
        /// <param name="e"></param>
        private void PlayUnlockAnim(Assets.Scripts.Event.CoreEvent<int> e)
        {
            // ToolsType must parse as an integer to compare with the unlocked tool id the event
            // carries. Only the matching machine reacts, and it then unsubscribes so the effect
            // plays once.
            if (e.Data == int.Parse(ToolsType))
            {
                /// 播放文字消失动画
                mClickAnim.Stop();
                mClickAnim.Play(newTabAnimName);

                /// 播放文字消失的同时出粒子
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(Assets.Scripts.FrameWork.Managers.Pool.EnumPoolGroupName.PoolGroup_KitchenPanel, 0);
                effectPlay.showEffect(true);
                Assets.Scripts.Event.EventMgr.Instance.RemoveEventListener<int>(Assets.Scripts.Event.EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }

}
