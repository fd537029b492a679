/*
 * Shows the current shop's accumulated output and a countdown, and lets the player collect it.
 * InitData starts a once-per-second countdown and picks one of two layouts by comparing elapsed
 * server time with GameDataManager.OutputPreTime. When collection is allowed, the button sends a
 * reward request and registers a one-shot reply handler. A successful reply plays an effect, waits
 * three seconds and shows the reward box. Every close path goes through FadeOut, and OnFadeOutEnd
 * stops the timer, reopens the shop interface and removes this panel.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.RewardOutPut;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Viewer;
using Assets.Scripts.UI.Viewer.MainInter;
using Assets.Scripts.Utils;
using UDCore;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class ShopIncomePanel : UI_Panel_Base
    {
        public GameObject type1;
        public GameObject type2;
        public Button ClickBtn;
        public Text incomeText;
        public Text timeText;
        public GameObject Machine;
        public GameObject fx;
        public Text tipText;

        /// <summary>
        /// True only when the collectable layout was chosen; ClickButton reads it to decide between
        /// requesting the reward and just closing.
        /// </summary>
        bool isGetIncome;


        /// <summary>
        /// Looked up from the current scene name parsed as an integer ID, so that name must be
        /// numeric or int.Parse throws.
        /// </summary>
        ClientShopInfo clientShopInfo;

        /// <summary>
        /// Hooks the button once per instance and resets the effect and machine objects; OnEnable
        /// repeats the reset for reopened panels.
        /// </summary>
        void Awake()
        {
            ClickBtn.onClick.AddListener(ClickButton);
            fx.SetActive(false);
            Machine.SetActive(true);
        }

        private void OnEnable()
        {
            base.OnEnable();
            fx.SetActive(false);
            Machine.SetActive(true);
        }
        // Use this for initialization
        void Start()
        {
            tipText.text = LanguageManager.Instance.GetLanguageStr("infenergy_click");
        }

        /// <summary>
        /// Must be called after the panel is shown, since it re-enables the button and starts the
        /// repeating countdown that OnFadeOutEnd later cancels.
        /// </summary>
        public void InitData()
        {
            ClickBtn.interactable = true;
            isGetIncome = false;
            InvokeRepeating("UpdateIncomeTime", 0, 1);
            clientShopInfo = GameDataManager.Instance.GetDataShop.GetShopInfoByID(int.Parse(GameDataManager.Instance.currentSceneName));
            incomeText.text = LanguageManager.Instance.GetLanguageStr("shop_income") + ":\n" + GameDataManager.Instance.GetDataPlayer.currentShopOutPut.ToString();
            // A missing shop record falls to the non-collectable layout. Collection needs elapsed
            // time strictly greater than OutputPreTime, so equality does not count.
            if (clientShopInfo != null && (Util.GetCurServerTime - clientShopInfo.ProfitInfo.takeProfitTime > GameDataManager.OutputPreTime))
            {
                SetType(true);
            }
            else
            {
                SetType(false);
            }
        }

        void LogicType2ClickDown()
        {

            Debug.Log("注册S2C_RewardOutPut");
            // Registered before sending so the reply cannot arrive before a handler exists.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_RewardOutPut, OnS2CRewardCallBack);

            Data_C2S_RewardOutPut data = new Data_C2S_RewardOutPut();
            data.sceneName = GameDataManager.Instance.currentSceneName;
            Message_C2S_RewardOutPut msg = new Message_C2S_RewardOutPut(data);
            ServerManager.Instance.SendMessage(msg);

            Debug.Log("收取产出，更新刷新时间。");
        }


        /// <summary>
        /// Unregisters itself first so a later S2C_RewardOutPut message does not run this panel's
        /// handler again.
        /// </summary>
        void OnS2CRewardCallBack(IData tmpData)
        {
            Debug.Log("取消注册S2C_RewardOutPut");
            //移除监听
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_RewardOutPut, OnS2CRewardCallBack);
            //数据解析
            var tmpResult = tmpData as Data_S2C_RewardOutPut;

            if (tmpResult.isSuccess)
            {
                StartCoroutine(WaiteToGetReward());
            }
            else
            {
                FModBridge.ClickWrong();
                CloseThisPanel();
            }
        }

        IEnumerator WaiteToGetReward()
        {
            TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_shop_income);
            fx.SetActive(true);
            Machine.SetActive(false);
            // The effect plays for three seconds before the reward box appears.
            yield return new WaitForSeconds(3);
            List<RewardItemInfo> items = new List<RewardItemInfo>();
            RewardItemInfo item = new RewardItemInfo();
            item.id = 1;
            // Uses the player's current output value read at this moment, not the value shown in
            // incomeText.
            item.count = GameDataManager.Instance.GetDataPlayer.currentShopOutPut;
            items.Add(item);
            UIManager.Instance.ShowGetRewardsBox(items, () => { }, false);
            CloseThisPanel();
        }

        void UpdateIncomeTime()
        {
            ClientShopInfo clientShopInfo = GameDataManager.Instance.GetDataShop.GetShopInfoByID(int.Parse(GameDataManager.Instance.currentSceneName));
            // Remaining time is OutputPreTime minus elapsed: with OutputPreTime 3600 and 1000
            // elapsed, 2600 is shown. Once elapsed exceeds the threshold the value goes negative.
            int time = (Util.GetCurServerTime - clientShopInfo.ProfitInfo.takeProfitTime);
            time = GameDataManager.OutputPreTime - time;
            timeText.text = LanguageManager.Instance.GetLanguageStr("shop_incometime") + "：" + Util.GetTimeStrByTime(time);
        }

        void SetType(bool isSuccess)
        {
            isGetIncome = isSuccess;
            if (isSuccess)
            {
                type1.SetActive(true);
                type2.SetActive(false);
            }
            else
            {
                type1.SetActive(false);
                type2.SetActive(true);
            }
        }

        void ClickButton()
        {
            // Disabled right away so repeated clicks cannot send more requests or fades; InitData
            // turns it back on.
            ClickBtn.interactable = false;

            if (isGetIncome)
            {
                LogicType2ClickDown();
            }
            else
            {
                CloseThisPanel();
            }
        }

        /// <summary>
        /// FadeOut starts only when isFadeEnd is set; otherwise the close request is dropped.
        /// </summary>
        void CloseThisPanel()
        {
            if (isFadeEnd)
                FadeOut();
        }


        public override void OnFadeOutEnd()
        {
            // Stops the repeating UpdateIncomeTime before this panel is deleted.
            CancelInvoke();
            UIManager.Instance.ShowUI(PanelViewName.ShopInterFace, result =>
            {
                ShopInterFace targetPanel = result.BaseView as ShopInterFace;
                targetPanel.Init();
                targetPanel.OnBackSceneReSet();
                targetPanel.FadeIn();
            });

            UIManager.Instance.DelUI(PanelViewName.ShopIncome);
        }


        void Update()
        {

        }
    }
}
