/*
 * Runs a drink machine that fills its unlocked cups one at a time. Start reads the tool level and
 * its config. If the tool is unlocked, it takes the making time and the output drink and enables
 * the first MakingTrench cups; otherwise it hides the cups and the machine. StartCreateDrink or
 * ContinueMaking start a coroutine that begins filling the first cup not yet full, waits, and then
 * hands the output to that cup through DrinkMachineToCup. The completion callback restarts the
 * coroutine while any active cup is still not full. isWork marks a running cycle, and addWaiterid
 * carries the chosen cup index from AddWaterToCup to DrinkMachineToCup.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensDrinkMachine_10 : MonoBehaviour
    {
        public kitchensPanel.KitchensPanelNew panel;
        //饮料机图片 
        public Image imgDrinkMachine;
        //表中tool标识
        public string ToolsType;
        // 杯子的个数.
        public List<KitchensDrinkItemNew_10> drinkCupItem = new List<KitchensDrinkItemNew_10>();
        //饮料瓶子(如果需要隐藏的话)
        public List<GameObject> objDrintBottom = new List<GameObject>();
        //开启的杯子.
        private List<KitchensDrinkItemNew_10> drinkCupItemActive = new List<KitchensDrinkItemNew_10>();
        /// <summary>
        /// Index into drinkCupItemActive of the cup being filled. AddWaterToCup writes it before
        /// the wait and DrinkMachineToCup reads it after, so both run inside the same coroutine
        /// cycle.
        /// </summary>
        private int addWaiterid;
        public GameObject objCups;
        // 受等级影响,制作出来的结果.
        private string OutputFood;
        // 受等级影响,制作需要的时间.
        private float mCreateTime;
        //是否有饮料灌满.
        private bool isDrinkOk = false;

        //时候在制作饮料.
        private bool isWork;

        //加水的时候,播放的音效.
        public string soundMakeingName;
        public List<GameObject> objFxAddDrink = new List<GameObject>();
        /// <summary>
        /// Tool level read in Start. It is passed to each cup's InitData and, minus one, indexes
        /// objFxAddDrink, so grade 1 uses the first effect and that list needs at least grade
        /// entries.
        /// </summary>
        private int grade;

        void Start()
        {
            // The trimmed value is stored back, so the config lookup below uses the trimmed key as
            // well.
            ToolsType = ToolsType.TrimEnd();
            grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
            var config = GameDataManager.Instance.getToolsData(ToolsType, grade);
            if (config != null)
            {
                if (panel.CheckUnlock(config.ToolsType.ToString()))
                {
                    mCreateTime = config.MakingTime;
                    OutputFood = config.OutputFood;
                    imgDrinkMachine.sprite = panel.LoadSprIcon(config.ResourceName);
                    imgDrinkMachine.SetNativeSize();
                    // MakingTrench sets how many cups open. For example, 2 with four entries in
                    // drinkCupItem enables the first two cups and hides the last two.
                    OpenCups(config.MakingTrench);
                }
                else
                {
                    // A count of 0 hides every cup and its bottle before the machine is
                    // deactivated. mCreateTime stays 0, which blocks later making.
                    OpenCups(0);
                    gameObject.SetActive(false);
                }
            }
        }

        private void OpenCups(int count)
        {
            for (int i = 0; i < drinkCupItem.Count; i++)
            {
                if (i < count)
                {
                    drinkCupItem[i].InitData(grade);
                    drinkCupItemActive.Add(drinkCupItem[i]);
                }
                else
                {
                    drinkCupItem[i].gameObject.SetActive(false);
                    // objDrintBottom may be empty. When it has entries, it is indexed in step with
                    // drinkCupItem and needs at least as many entries.
                    if (objDrintBottom.Count > 0)
                    {
                        objDrintBottom[i].SetActive(false);
                    }
                }
            }
        }

        public void StartCreateDrink()
        {
            // mCreateTime stays 0 when the config is missing or the tool is locked, so nothing
            // starts. Panel level 3 also never starts making.
            if (mCreateTime != 0 && gameObject.activeSelf && panel.levelId != 3)
            {
                isDrinkOk = false;
                //开始制作.
                isWork = true;
                StartCoroutine(StartMackingDrink());
            }

        }

        //制作饮料.
        IEnumerator StartMackingDrink()
        {
            AddWaterToCup(mCreateTime);
            objFxAddDrink[grade - 1].SetActive(true);
            // A nonzero panel party time replaces the config time. For example, config 5 seconds
            // with party time 2 waits 2 seconds.
            if (PartyMakingTime == 0f)
            {
                yield return new WaitForSeconds(mCreateTime);
            }
            else
            {
                yield return new WaitForSeconds(PartyMakingTime);
            }
            //饮料已灌满.
            isDrinkOk = true;
            //制作完成.
            isWork = false;
            objFxAddDrink[grade - 1].SetActive(false);
            // Passing ToCupComplete chains the next cycle onto the end of this one.
            DrinkMachineToCup(OutputFood, ToCupComplete);
        }

        private void AddWaterToCup(float addTime)
        {
            for (int i = 0; i < drinkCupItemActive.Count; i++)
            {
                // Only the first cup not yet full starts filling; the break keeps it to one cup
                // per cycle.
                if (!drinkCupItemActive[i].isFull)
                {
                    addWaiterid = i;
                    drinkCupItemActive[i].StartAdding(addTime, PartyMakingTime);
                    break;
                }
            }
        }

        //添加当前饮料到杯子.
        public void DrinkMachineToCup(string id, Action<bool> action)
        {
            bool isAir = false;
            drinkCupItemActive[addWaiterid].AddDrink(id);
            // isAir becomes true if any active cup still reports not full after this cup received
            // the drink.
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

        // 到订单完成的时候.
        private void ToCupComplete(bool isAir)
        {
            //订单已经没有在加水.
            isDrinkOk = false;
            //还有空杯子,继续制作.
            if (isAir)
            {
                // Setting isWork again keeps ContinueMaking from starting a second loop while the
                // next cycle runs. When no cup is empty, isWork stays false, as the coroutine left
                // it.
                isWork = true;
                if (mCreateTime != 0)
                {
                    StartCoroutine(StartMackingDrink());
                }
            }
        }
        //继续制作
        public void ContinueMaking()
        {
            // Starts only when no cycle is running, for example after every cup had filled and the
            // loop stopped.
            if (!isWork)
            {
                isWork = true;
                if (mCreateTime != 0)
                {
                    StartCoroutine(StartMackingDrink());
                }
            }
        }
        //派对加速
        private float PartyMakingTime
        {
            get
            {
                // Panel party time; zero means the config making time is used.
                return panel.KitchensMakingTime;
            }
        }
        private bool ForbidGoBad
        {
            get
            {
                return panel.ForbidGoBad;
            }
        }
    }
}
