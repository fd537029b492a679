/*
 * Shows the items inside a chef-level gift in a tip-layer popup and, when the gift is claimable,
 * claims it from the server. Init rebuilds the item grid from the gift table's Content string.
 * ClickSureBtn registers OnRegisterGetReward and then sends the claim message. That callback
 * unregisters itself and, on success, shows the rewards box, whose close callback refreshes the
 * parent medal space and closes this popup. canClick blocks repeat presses while a request is
 * pending, and isGet tells ClickCloseBtn whether the claim finished.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.TakChefGift;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.KitchensLevelWindow;
using Assets.Scripts.UI.Component;
using System;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    /// <summary>
    /// 厨师等级礼包信息
    /// </summary>
    public class HandBookGiftInfo : UI_Panel_Base
    {

        /// <summary>
        /// 标题
        /// </summary>
        public Text titleText;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        public Button closeBtn;
        /// <summary>
        /// 确定按钮
        /// </summary>
        public Button sureBtn;

        /// <summary>
        /// Template slot that Init clones once per gift entry; it is active only while the clones
        /// are made.
        /// </summary>
        public TaskDorgItem itemSlot;

        /// <summary>
        /// 存放物品位置
        /// </summary>
        public Transform grid;
        /// <summary>
        /// The clones made by the last Init, kept so the next Init can destroy them before building
        /// new ones.
        /// </summary>
        [HideInInspector]
        public List<TaskDorgItem> _lstItemSlots = new List<TaskDorgItem>();

        /// <summary>
        /// 父ui，勋章界面
        /// </summary>
        [HideInInspector]
        public HandBook_MedalSpace parentUI;
        /// <summary>
        /// 能否领取
        /// </summary>
        [HideInInspector]
        public bool canGet;
        [HideInInspector]
        private int rewardId;
        [HideInInspector]
        private int level;

        /// <summary>
        /// Becomes true only inside the rewards box close callback, after a successful claim;
        /// ClickCloseBtn reads it to decide whether to reset the parent's reward space.
        /// </summary>
        bool isGet;
        /// <summary>
        /// Cleared when a press is handled, so a second press cannot send a duplicate claim; set
        /// again only by Init or a failed reply.
        /// </summary>
        bool canClick;

        public override Enum.EnumUILayer Layer => Enum.EnumUILayer.Tip;

        void Awake()
        {
            closeBtn.onClick.AddListener(ClickCloseBtn);
            sureBtn.onClick.AddListener(ClickSureBtn);
        }

        void OnDestroy()
        {
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
            sureBtn.onClick.RemoveListener(ClickSureBtn);
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        public void Init(int giftId,int lv,bool get)
        {
            rewardId = giftId;
            level = lv;
            canGet = get;

            titleText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_gift");

            sureBtn.GetComponentInChildren<Text>().text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(canGet ? "get" : "ok");

            // The template is activated before cloning so the clones start active, and hidden
            // again once the grid is built.
            itemSlot.gameObject.SetActive(true);

            //清除原有的物品
            foreach (var item in _lstItemSlots)
            {
                // Old clones are destroyed on every Init, so reopening the popup with another gift
                // never keeps items from the last one.
                Destroy(item.gameObject);
            }
            _lstItemSlots.Clear();

            // A gift id with no table row leaves the grid empty but still resets the click flags
            // below.
            if (Class_gift.Data[giftId.ToString()] != null)
            {
                // Content lists entries split by '|', each as id_count; for example
                // "1001_5|1002_3" gives two slots, item 1001 with count 5 and item 1002 with count
                // 3.
                string[] itemDatas = Class_gift.Data[giftId.ToString()].Content.Split('|');
                foreach (var item in itemDatas)
                {
                    string[] itemData = item.Split('_');
                    TaskDorgItem temp = Instantiate(itemSlot);
                    // Passing false keeps the clone's local layout values instead of its world
                    // position, so the grid places it.
                    temp.transform.SetParent(grid, false);
                    temp.transform.localScale = Vector3.one;
                    temp.itemData = new ItemFrameWork();
                    temp.itemData.itemId = int.Parse(itemData[0]);
                    temp.itemData.itemNum = int.Parse(itemData[1]);
                    temp.Reset(PanelViewName.HandBookRewardInfo);
                    _lstItemSlots.Add(temp);
                }
            }

            itemSlot.gameObject.SetActive(false);

            isGet = false;
            canClick = true;
        }

        public void ClickSureBtn()
        {
            // Presses are ignored while isFadeEnd is false and while an earlier press is still
            // being handled.
            if (isFadeEnd && canClick)
            {
                canClick = false;
                if (canGet)
                {
                    //领取礼包奖励
                    TSingleBehaviour<GameDataManager>.Instance.GetDataItem.ResetLastHPNum();
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                    // The callback is registered before the message is sent, so the reply cannot
                    // come back before anything listens for it.
                    TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_TakChefGift, OnRegisterGetReward);
                    Data_C2S_TakChefGift data = new Data_C2S_TakChefGift();
                    data.giftId = rewardId;
                    data.chefLv = level;
                    Message_C2S_TakChefGift tempMsg = new Message_C2S_TakChefGift(data);
                    TSingle<ServerManager>.Instance.SendMessage(tempMsg);
                }
                else
                {
                    // When the gift can't be claimed the button reads "ok" and only closes;
                    // canClick stays false because the popup is closing.
                    ClickCloseBtn();
                }
            }
        }

        public void OnRegisterGetReward(IData tempData)
        {
            //注销事件
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_TakChefGift, OnRegisterGetReward);
            Data_S2C_TakChefGift receiveData = tempData as Data_S2C_TakChefGift;
            if (receiveData.IsSuccess)
            {
                List<RewardItemInfo> itemDatas = new List<RewardItemInfo>();
                // The reward list is parsed again from the gift table rather than taken from the
                // slots, and entries with fewer than two '_' parts are skipped.
                string[] itemDatass = Class_gift.Data[rewardId.ToString()].Content.Split('|');
                foreach (var item in itemDatass)
                {
                    string[] itemData = item.Split('_');
                    if (itemData.Length > 1)
                    {
                        RewardItemInfo tempItemInfo = new RewardItemInfo();
                        tempItemInfo.id = int.Parse(itemData[0]);
                        tempItemInfo.count = int.Parse(itemData[1]);
                        itemDatas.Add(tempItemInfo);
                    }
                }
                // The parent refresh and close run only after the player dismisses the rewards
                // box; isGet is set before ClickCloseBtn so closing does not reset the reward
                // space.
                UIManager.Instance.ShowGetRewardsBox(itemDatas, () =>
                {
                    if (parentUI != null)
                    {
                        parentUI.SetChefRewardData();
                    }
                    isGet = true;
                    ClickCloseBtn();
                }, false);
            }
            else
            {
                // On failure the localized message is formatted with the chef level, gift id and
                // error code from the reply, and canClick is restored so the player can retry.
                Debug.Log(string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_getchefgifterror"), receiveData.GetChefLv, receiveData.GetGiftId, receiveData.ErrorCode));
                canClick = true;
            }
        }

        // 关闭界面
        public void ClickCloseBtn()
        {
            // Closing a claimable gift without a completed claim resets the parent's reward space.
            if (canGet && !isGet && parentUI != null)
            {
                parentUI.rewardSpace.Reset();
            }
            // A close before the fade has ended does nothing, so the button must be pressed again.
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        public override void OnFadeOutEnd()
        {
            // Removed under the HandBookRewardInfo name, the same name passed to each item slot's
            // Reset.
            UIManager.Instance.DelUI(PanelViewName.HandBookRewardInfo);
            if (parentUI != null)
            {
                // Lets the medal space's own parent accept button clicks again once this popup is
                // gone.
                parentUI.parentUI.canClickBtn = true;
            }
        }

    }
}
