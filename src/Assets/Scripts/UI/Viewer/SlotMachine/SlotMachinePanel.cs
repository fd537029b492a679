/*
 * Slot-machine panel with a single spin that can be free once a day and a paid five spin. A click
 * checks the free flag or GameDataManager.CheckGold, then DoMachinePlay locks the four buttons and
 * shows ClickEffect. DoRollEnd reloads data, resets the panel and unlocks the buttons again. While
 * isFree is false, Update shows a countdown to 24 hours after lastTime and sets isFree back to
 * true when it runs out. Quit fades the panel out, and OnFadeOutEnd removes it through UIManager
 * one frame later.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

using UDCore.UD;
using UDCore.UD.Unity;

using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.UI.Viewer.SlotMachine
{
    public class SlotMachinePanel : UI_Panel_Base
    {

        [HideInInspector]
        public int playTimes;
        [HideInInspector]
        public int getBetterNo;
        [HideInInspector]
        public bool isFree = true;
        [HideInInspector]
        public string lastTime = string.Empty;
        [HideInInspector]
        public int onceCost;
        [HideInInspector]
        public int fiveCost;
        [HideInInspector]
        public bool isOnce;

        private int tmpNum1;
        private int tmpNum2;
        private int tmpNum3;
        private float rollingTime = 3f;

        public Button oneBtn;
        public Button fiveBtn;
        public Button closeBtn;
        public Button helpBtn;
        public Text onceCostText;
        public Text fiveCostText;
        public Image onceCostIcon;
        public Image fiveCostIcon;
        public Text freeText;
        public Text coinText;
        public SlotContent Sc1;
        public SlotContent Sc2;
        public SlotContent Sc3;

        public GameObject ClickEffect;

        // Use this for initialization
        void Start()
        {
            Init();
        }

        private void Init()
        {
            oneBtn.onClick.AddListener(OnClickOneBtn);
            fiveBtn.onClick.AddListener(OnClickFiveBtn);
            loadData();
            ResetPanel();
        }

        /// <summary>
        /// 按下第一个按钮
        /// </summary>
        public void OnClickOneBtn()
        {
            // Only the single spin may use the free play. The free flag is checked first, so
            // CheckGold is not called while a free spin is available.
            if (isFree || TSingleBehaviour<GameDataManager>.Instance.CheckGold(onceCost))
            {
                isOnce = true;
                DoMachinePlay();
            }

        }

        /// <summary>
        /// 按下第二个按钮
        /// </summary>
        public void OnClickFiveBtn()
        {
            // The five spin has no free path; it goes ahead only when CheckGold accepts fiveCost.
            if (TSingleBehaviour<GameDataManager>.Instance.CheckGold(fiveCost))
            {
                isOnce = false;
                DoMachinePlay();
            }
        }

        /// <summary>
        /// 滚动结束，恢复界面
        /// </summary>
        private void DoRollEnd()
        {
            loadData();
            ResetPanel();
            oneBtn.interactable = true;
            fiveBtn.interactable = true;

            closeBtn.interactable = true;
            helpBtn.interactable = true;

            ClickEffect.SetActive(false);
        }

        /// <summary>
        /// 开始运行
        /// </summary>
        public void DoMachinePlay()
        {
            // Close and help are locked as well, so nothing on the panel can be pressed until
            // DoRollEnd unlocks it.
            oneBtn.interactable = false;
            fiveBtn.interactable = false;

            closeBtn.interactable = false;
            helpBtn.interactable = false;

            UnityEngine.Random.Range(0, 10000);

            ClickEffect.SetActive(true);
        }

        public int RandomNum(List<int> arrNum, int min, int max)
        {
            int num = 0;
            // UnityEngine.Random.Range with ints excludes max, so draws come from min to max - 1.
            // A draw already in arrNum is thrown away and redrawn by recursion.
            num = UnityEngine.Random.Range(min, max);
            for (int i = 0; i <= arrNum.Count - 1; i++)
            {
                if (arrNum[i] == num)
                {
                    return RandomNum(arrNum, min, max);
                }
            }
            return num;
        }

        void Update()
        {

            if (!isFree)
            {
                // lastTime must be a string that Convert.ToDateTime can parse; it is only read
                // while isFree is false.
                DateTime dateOld = Convert.ToDateTime(lastTime);
                DateTime dateNow = Convert.ToDateTime(DateTime.Now);
                int totalSeconds;
                TimeSpan ts1 = dateNow.Subtract(dateOld);
                totalSeconds = (int)ts1.TotalSeconds;

                // 86400 seconds is 24 hours since lastTime.
                if (totalSeconds >= 86400)
                {
                    freeText.text = "Free";
                    isFree = true;
                }
                else
                {
                    // The remaining seconds are split into zero-padded hours, minutes and seconds.
                    // For example, 3725 seconds elapsed leaves 82675, shown as 22:57:55.
                    int times = 86400 - totalSeconds;
                    int residueHours = times / 60 / 60;
                    string hour = residueHours.ToString();
                    int residueMinutes = (times - residueHours * 60 * 60) / 60;
                    string minute = residueMinutes.ToString();
                    int residueSeconds = (times % 3600) % 60;
                    string second = residueSeconds.ToString();
                    if (residueHours < 10)
                    {
                        hour = "0" + hour;
                    }
                    if (residueMinutes < 10)
                    {
                        minute = "0" + minute;
                    }
                    if (residueSeconds < 10)
                    {
                        second = "0" + second;
                    }
                    freeText.text = hour + ":" + minute + ":" + second + " 后免费";
                }
            }
        }

        private void loadData()
        {
        }

        /// <summary>
        /// 重置界面（用于转轮停止滚动后使用）
        /// </summary>
        void ResetPanel()
        {
            if (isFree)
            {
                freeText.text = "Free";
            }

            ClickEffect.SetActive(false);
        }

        public void Quit()
        {
            // Nothing happens unless the inherited isFadeEnd flag is true.
            if (isFadeEnd)
                FadeOut();
        }

        public void ClickHelp()
        {

        }

        public override void OnFadeOutEnd()
        {
            StartCoroutine(Closing());
        }

        IEnumerator Closing()
        {
            // Waiting one frame moves DelUI out of the OnFadeOutEnd call, so the panel is not
            // removed while its own fade callback is still running.
            yield return null;
            UIManager.Instance.DelUI(PanelViewName.SlotMachinePanel);
        }
    }
}
