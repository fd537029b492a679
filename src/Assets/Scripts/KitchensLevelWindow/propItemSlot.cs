/*
 * Drives one selectable booster slot in the kitchen level window. Init reads the item's table row,
 * the player's count and the parent's task data to decide whether the slot is locked, and Reset
 * turns that state into visible widgets. A tap with items in stock toggles selection and reports
 * it to parentUI.SelecteProp. A tap with none starts a purchase flow; its server reply re-reads
 * the count and toggles selection. PressBtn callbacks decide whether a tap counts, and they show
 * or hide the item's description tip.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Content.RedeemItemByResource;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.ShoppingMall;
using UDCore.UD.Unity;
using UDCore.UD.Single;
namespace Assets.Scripts.KitchensLevelWindow
{
    public class propItemSlot : MonoBehaviour
    {
        public Image icon;
        public GameObject numBox;
        public Text numText;
        public Text costNum;
        public Button btn;
        public GameObject recommend;
        public Text recommendText;
        public GameObject selectedImage;
        public GameObject addImage;
        public GameObject lockObj;
        [HideInInspector]
        public int itemId;

        private int itemNum;
        private bool isSelected;
        private bool isLock;
        /// <summary>
        /// Set true on pointer down and cleared when the press trigger fires, so a click acts only
        /// if no description tip was shown during that press.
        /// </summary>
        private bool canClick;
        private Class_item itemData;

        public KitchensWindowPanel parentUI;

        /// <summary>
        /// Listeners are attached here and removed in OnDestroy. The exit callback shares
        /// PointerUp, so leaving the button also closes the tip.
        /// </summary>
        void Awake()
        {
            btn.onClick.AddListener(OnClickBtn);
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().downCallBack = PointerDown;
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().upCallBack = PointerUp;
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().exitCallBack = PointerUp;
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().triggerCallBack = PointerDone;
        }
        void OnDestroy()
        {
            btn.onClick.RemoveListener(OnClickBtn);
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().downCallBack = null;
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().upCallBack = null;
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().exitCallBack = null;
            btn.GetComponent<Assets.Scripts.UI.Component.PressBtn>().triggerCallBack = null;
        }

        /// <summary>
        /// parentUI must be assigned before Init, because the lock rule and the recommend flag read
        /// parentUI.taskData.
        /// </summary>
        public void Init(int Id)
        {
            recommendText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("item_recommend");
            itemId = Id;
            itemData = Class_item.Data[itemId.ToString()];
            itemNum = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(itemId);
            numText.text = itemNum.ToString();
            icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(itemData.Icon, PanelViewName.LevelWindowView, typeof(Sprite)) as Sprite;
            icon.SetNativeSize();
            costNum.text = itemData.Value.ToString();

            isSelected = false;
            isLock = false;
            // Item_Canuse holds one flag per booster by position: index 0 for ItemAddStep, 1 for
            // ItemChangeBall and 2 for ItemCrossBall, and a value of 1 or more locks that slot. A
            // shorter array leaves the later slots unlocked, e.g. {0,1} locks ItemChangeBall but
            // not ItemCrossBall. Other item ids are never locked.
            if (parentUI.taskData.Item_Canuse.Length != 0)
            {
                switch (itemId)
                {
                    case (int)ItemDefineId.ItemAddStep:
                        if (parentUI.taskData.Item_Canuse.Length >= 1)
                            isLock = parentUI.taskData.Item_Canuse[0] >= 1 ? true : false;
                        break;
                    case (int)ItemDefineId.ItemChangeBall:
                        if (parentUI.taskData.Item_Canuse.Length >= 2)
                            isLock = parentUI.taskData.Item_Canuse[1] >= 1 ? true : false;
                        break;
                    case (int)ItemDefineId.ItemCrossBall:
                        if (parentUI.taskData.Item_Canuse.Length >= 3)
                            isLock = parentUI.taskData.Item_Canuse[2] >= 1 ? true : false;
                        break;
                }
            }
            Reset();
        }

        /// <summary>
        /// A locked slot hides every widget but the lock and disables the button. Otherwise the
        /// count box and selection mark swap on isSelected, the add mark shows at a count of zero,
        /// and the recommend mark shows when itemId equals the task's Recommend_props.
        /// </summary>
        public void Reset()
        {
            if (isLock)
            {
                numBox.SetActive(false);
                selectedImage.SetActive(false);
                addImage.SetActive(false);
                btn.enabled = false;
                lockObj.SetActive(true);
                icon.gameObject.SetActive(false);
                recommend.SetActive(false);
            }
            else
            {
                numBox.SetActive(!isSelected);
                selectedImage.SetActive(isSelected);
                addImage.SetActive(itemNum ==0);
                btn.enabled = true;
                lockObj.SetActive(false);
                icon.gameObject.SetActive(true);
                recommend.SetActive(itemId == parentUI.taskData.Recommend_props);
            }
        }

        public void OnClickBtn()
        {
            if (parentUI.isFade || canClick == false)
                return;

            // With none in stock the tap never toggles selection directly; it either sends the
            // player to the shop or offers a one-unit purchase.
            if (itemNum <= 0)
            {
                FModBridge.ClickWrong();

                // Compares the player's holding of the cost resource (ValueType) with the price.
                // If it is short, a message box offers to open the shopping mall, and confirming
                // also calls parentUI.OnFadeOutEnd.
                if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(itemData.ValueType) < itemData.Value)
                {
                    #region 不足弹窗
                    UIManager.Instance.ShowMessageBoxAndName(false, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_nores"),
                                () =>
                                {
                                    UIManager.Instance.ShowUI(PanelViewName.ShoppingMall, (result) =>
                                    {
                                        //商场页面初始化
                                        (result.BaseView as ShoppingMallPanel).InitPanel(0);
                                        parentUI.OnFadeOutEnd();
                                    });
                                },
                                null, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("Goto_buy"), TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("common_cancel"));
                    #endregion
                    return;
                }
                // Confirming the cost panel runs BuyItem for one unit, and its result arrives
                // later through OnBuyRecall.
                UIManager.Instance.ShowCostCoinPanel(itemData.Value, itemData.ValueType, 1, int.Parse(itemData.ID), BuyItem, null);

                return;
            }

            //点击音效
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // Selection flips locally and the widgets refresh before the parent is told the new
            // state.
            isSelected = !isSelected;
            Reset();

            parentUI.SelecteProp(itemId, isSelected);
        }

        void PointerDown()
        {
            canClick = true;
        }
        void PointerUp()
        {
            if (isLock)
                return;
            UIManager.Instance.CloseTips();
        }

        /// <summary>
        /// Fires from PressBtn's trigger. Clearing canClick here stops the release of this same
        /// press from also toggling selection.
        /// </summary>
        void PointerDone()
        {
            if (isLock)
                return;
            canClick = false;

            string infoStr = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(itemData.Desc);
            UIManager.Instance.ShowTips(true, infoStr, new System.Collections.Generic.List<RewardItemInfo>(), transform);
        }

        void BuyItem()
        {
            // The reply handler is registered before the request is sent, so the response finds it
            // in place.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_RedeemItemByResource, OnBuyRecall);
            Data_C2S_RedeemItemByResource _data = new Data_C2S_RedeemItemByResource();
            _data.itemId = int.Parse(itemData.ID);
            _data.count = 1;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_RedeemItemByResource(_data));
        }

        void OnBuyRecall(IData tmpdata)
        {
            // Unregistering on the first reply means later replies of this type no longer reach
            // this slot. A failed purchase changes nothing.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_RedeemItemByResource);
            Data_S2C_RedeemItemByResource _Recall = tmpdata as Data_S2C_RedeemItemByResource;
            if (_Recall.isSuccess == true)
                BuySuccess();
        }

        /// <summary>
        /// Treats a successful purchase like a tap: selection flips, and the count is re-read from
        /// GameDataManager so numText and addImage reflect the bought unit. The parent is then
        /// notified.
        /// </summary>
        void BuySuccess()
        {
            isSelected = !isSelected;
            itemNum = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(itemId);
            numText.text = itemNum.ToString();
            Reset();
            parentUI.SelecteProp(itemId, isSelected);
        }
    }
}
