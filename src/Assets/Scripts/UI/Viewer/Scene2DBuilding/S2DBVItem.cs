/*
 * Drives one recycled row of the building shop's scroll list. Reset fills the row from the panel's
 * tmpList entry: localized name, price colored against held vouchers, statistic text, icon, lock
 * state and buy-button visibility. Buying sends a server request, shows the panel's input mask
 * until the reply and, on success, plays an effect before hiding the panel and placing the
 * building's prefab in the scene. Unlocking dispatches an event and waits for a reply event that
 * carries a transform, which the shop interface then points at with a hand tip.
 */
using Assets.Scripts.UI.Component;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Assets.Scripts.Event;
using System;
using Assets.Scripts.Scene2D;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.GameServer.Network.UserData;

namespace Assets.Scripts.UI.Viewer.Scene2DBuilding
{
    public class S2DBVItem : UIScrollSlot
    {
        /// <summary>
        /// Both panel references are read. Reset takes tmpList from scene2DBuildingPanel and the
        /// scene name from S2DBV; buying uses the mask of the former and the effect of the latter.
        /// </summary>
        public Scene2DBuildingPanel S2DBV;
        Button buyButton;
        /// <summary>
        /// Object data id of the entry now shown, not the slot index that Reset receives.
        /// </summary>
        public int ID;
        Transform mask;
        Image icon;
        Text objName;
        Text payNum;
        Text expTip;
        string ObjName = "";
        int payNumInt;
        int exp;
        public Scene2DBuildingPanel scene2DBuildingPanel;
        public Animation anim;
        public string animFadeInName;
        GameObject UnClockButtonGo;
        GameObject ClockImg;
        Text UnClockBtnText;
        /// <summary>
        /// Child paths are fixed. The buy button's currency icon and the unlock caption are the
        /// same for every row, so they are set once here instead of in Reset.
        /// </summary>
        private void Awake()
        {
            buyButton = transform.Find("box/BuyButton").GetComponent<Button>();
            buyButton.onClick.AddListener(ClickBuyClick);

            mask = transform.Find("box/Mask");

            UnClockButtonGo = transform.Find("box/Mask/UnClockButton").gameObject;
            UnClockButtonGo.GetComponent<Button>().onClick.AddListener(ClickUnLockButton);

            UnClockBtnText = transform.Find("box/Mask/UnClockButton/Text").GetComponent<Text>();

            ClockImg = transform.Find("box/Mask/Image").gameObject;

            icon = transform.Find("box/Icon").GetComponent<Image>();
            objName = transform.Find("box/Name").GetComponent<Text>();
            expTip = transform.Find("box/ExpTip").GetComponent<Text>();
            payNum = transform.Find("box/BuyButton/Num").GetComponent<Text>();
            buyButton.gameObject.transform.Find("Icon").GetComponent<Image>().sprite = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.PoolManager>.Instance.Spawn(Class_item.Data["9"].Icon, PanelViewName.Scene2DBuildPanel, typeof(Sprite)) as Sprite;

            UnClockBtnText.text = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("UnlockText");

        }

        void Start()
        {
            
        }

        /// <summary>
        /// id is an index into scene2DBuildingPanel.tmpList. Because slots are reused, every visual
        /// state is written again here.
        /// </summary>
        public override void Reset(int id)
        {
            gameObject.name = id.ToString();
            Scene2DObjDataBuild data = scene2DBuildingPanel.tmpList[id];
            ID = data.id;
            ObjName = data.objID;
            objName.text = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr(data.objName);
            payNumInt = data.payNum;
            payNum.text = data.payNum.ToString();
            // Red marks a price the player cannot pay; with 30 vouchers, a price of 50 is red and
            // a price of 30 is white.
            if (payNumInt > UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.GetDataItem.GetVoucherNum())
            {
                payNum.color = Color.red;
            }
            else
            {
                payNum.color = Color.white;
            }
            exp = data.exp;
            string tmpStr = string.Empty;
            // The table is keyed by the data id. StatisticType 1 to 3 picks a format string; any
            // other value leaves tmpStr empty, so expTip becomes empty.
            switch (Class_scene_objs_1.Data[this.ID].StatisticType)
            {
                case 1: tmpStr = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("StatisticTypeDesc1"); break;
                case 2: tmpStr = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("StatisticTypeDesc2"); break;
                case 3: tmpStr = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("StatisticTypeDesc3"); break;
            }
            expTip.text = string.Format(tmpStr, Class_scene_objs_1.Data[this.ID].StatisticPara.ToString());
            // The icon changes only when data.icon is non-empty; otherwise the row keeps the
            // sprite it already had.
            if (data.icon != string.Empty && data.icon != null) icon.sprite = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.PoolManager>.Instance.Spawn(data.icon, "furniture", typeof(Sprite)) as Sprite;

            if (S2DBV != null)
            {
                // The item is unlocked when its shopLev is at or below the shop's level.
                // currentSceneName is parsed as the shop id, and int.Parse throws on non-numeric
                // text.
                if (data.shopLev <= UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.GetDataShop.GetLevByID(int.Parse(S2DBV.currentSceneName)))
                {
                    //解锁
                    mask.gameObject.SetActive(false);
                }
                else
                {
                    //没解锁
                    mask.gameObject.SetActive(true);
                    // With the shop at level 2, a shopLev 3 item shows the unlock button, while
                    // shopLev 4 and above show the lock image.
                    if (data.shopLev - UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.GetDataShop.GetLevByID(int.Parse(S2DBV.currentSceneName)) == 1)
                    {
                        UnClockButtonGo.SetActive(true);
                        ClockImg.SetActive(false);
                    }
                    else
                    {
                        UnClockButtonGo.SetActive(false);
                        ClockImg.SetActive(true);
                    }
                }
            }

            ClientShopInfo clentShopInfo = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.GetDataShop.GetShopInfoByID(int.Parse(S2DBV.currentSceneName));

            // The button is made visible first because a reused row may have hidden it for an
            // earlier entry. It is hidden when the shop's BuildingInfos already holds this id.
            buyButton.gameObject.SetActive(true);

            //建筑已经购买，则购买按钮隐藏
            if (clentShopInfo != null && clentShopInfo.BuildingInfos.ContainsKey(data.id))
            {
                buyButton.gameObject.SetActive(false);
            }
        }


        /// <summary>
        /// 解锁特殊建筑
        /// </summary>
        private void ClickUnLockButton()
        {
            // Removing before adding keeps repeated clicks from stacking duplicate listeners for
            // the reply event.
            EventMgr.Instance.RemoveEventListener<Transform>(EnumEventType.ActionShowTipUnLockAreaObj, OnAtcUnlock);
            EventMgr.Instance.AddEventListener<Transform>(EnumEventType.ActionShowTipUnLockAreaObj, OnAtcUnlock);
            EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.UnLockAreaObj, ID));
        }

        private void OnAtcUnlock(CoreEvent<Transform> e)
        {
            // The listener removes itself first, so it also stays removed on the early return
            // below.
            EventMgr.Instance.RemoveEventListener<Transform>(EnumEventType.ActionShowTipUnLockAreaObj, OnAtcUnlock);
            UIBase tmp = UIManager.Instance.GetUI(PanelViewName.ShopInterFace);
            // Nothing happens without the shop interface or a target transform to point at.
            if (tmp == null || e.Data == null) return;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            (tmp as Viewer.MainInter.ShopInterFace).ShowHandTip(e.Data);
            S2DBV.HideUI();
        }

        private void ClickBuyClick()
        {
            // The callback is registered before the send, and the panel mask blocks further input
            // until OnS2CBuyBuilding clears it.
            UDCore.UD.Single.TSingle<Assets.Scripts.GameServer.ServerManager>.Instance.RegisterCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_BuyBuilding, OnS2CBuyBuilding);

            Assets.Scripts.GameServer.Content.BuyBuilding.Data_C2S_BuyBuilding data = new Assets.Scripts.GameServer.Content.BuyBuilding.Data_C2S_BuyBuilding();

            data.sceneName = S2DBV.currentSceneName;
            data.objID = ID;

            UDCore.UD.Single.TSingle<Assets.Scripts.GameServer.ServerManager>.Instance.SendMessage(new Assets.Scripts.GameServer.Content.BuyBuilding.Message_C2S_BuyBuilding(data));

            scene2DBuildingPanel.Mask.SetActive(true);
            Debug.Log("打开遮罩");
        }

        private void OnS2CBuyBuilding(Assets.Scripts.GameServer.Interface.IData tmpdata)
        {
            UDCore.UD.Single.TSingle<Assets.Scripts.GameServer.ServerManager>.Instance.UnRegisterCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_BuyBuilding);

            Assets.Scripts.GameServer.Content.BuyBuilding.Data_S2C_BuyBuilding data = tmpdata as Assets.Scripts.GameServer.Content.BuyBuilding.Data_S2C_BuyBuilding;

            // The mask is cleared on both success and failure.
            scene2DBuildingPanel.Mask.SetActive(false);
            if (data.isSuccess)
            {
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                StartCoroutine(Wait2PlayFx());
            }
            else
            {
                // The error code, as a string, is the language key of the message shown.
                UIManager.Instance.ShowRollWord(UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr(data.errorCode.ToString()), buyButton.transform);
            }
        }

        /// <summary>
        /// Turning the effect off and then on again re-enables it, and the row's icon is hidden
        /// while the effect is set up from it. After half a second the panel hides, and the
        /// building's prefab is placed in the object root.
        /// </summary>
        IEnumerator Wait2PlayFx()
        {
            S2DBV.fx.gameObject.SetActive(false);
            S2DBV.fx.gameObject.SetActive(true);
            icon.enabled = false;
            S2DBV.fx.InitData(icon);
            yield return new WaitForSeconds(0.5f);
            // No yield lies between these two calls, so both run in the same resume step.
            S2DBV.HideUI();
            SceneRoot.instance.objectRoot.ServingPrefabToObjectRoot(ID);
        }

        // Update is called once per frame
        void Update()
        {
        }

        public void FadeIn()
        {
            StartCoroutine(PlayFadeIn());
        }

        public IEnumerator PlayFadeIn()
        {
            // Plays the clip named by animFadeInName, then yields once; the coroutine does not
            // wait for the clip to end.
            anim.Play(animFadeInName);
            yield return 0;
        }
    }
}
