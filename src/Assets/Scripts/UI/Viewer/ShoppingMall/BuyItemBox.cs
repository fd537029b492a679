/*
 * Quantity picker for buying one goods group from the mall with in-game currency. InitBox loads a
 * GoodGroup, resets the count to zero and hides the Mask. The four step buttons then change
 * currentNum, and ReSetNum writes each change to the count text. Confirm checks the total price
 * against the player's balance, registers OnS2CBuyGoods for the S2C_MallBuyGoods reply, sends the
 * buy request and raises the Mask. The reply unregisters the handler, shows the received item on
 * success and hides the box either way. Awake must run before InitBox, because InitBox uses the
 * icon and button references that Awake finds.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.MallBuyGoods;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Single;
using UDCore.UD.Unity;


namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    /// <summary>
    /// 购买商品数量选择
    /// </summary>
    public class BuyItemBox : MonoBehaviour
    {
        /// <summary>
        ///  阻挡物
        /// </summary>
        public GameObject Mask;

        #region 当前数量

        /// <summary>
        /// 当前数量
        /// </summary>
        private Text currentNumText;

        /// <summary>
        /// 物品图标
        /// </summary>
        private Image icon;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private Button disButton;

        /// <summary>
        /// +1按钮
        /// </summary>
        private Button plusButton;

        /// <summary>
        /// +10按钮
        /// </summary>
        private Button plus10Button;

        /// <summary>
        /// 确认按钮
        /// </summary>
        private Button confirmButton;

        /// <summary>
        /// -1按钮
        /// </summary>
        private Button subtractButton;

        /// <summary>
        /// -10按钮
        /// </summary>
        private Button subtract10Button;

        #endregion 价格区间

        #region 玩家信息

        /// <summary>
        /// 物品组个数
        /// </summary>
        private int numPerGroup;

        /// <summary>
        /// 商品价格
        /// </summary>
        private int perPrice;

        /// <summary>
        /// 商品货币类型
        /// </summary>
        private int currency;

        /// <summary>
        /// 商品种类
        /// </summary>
        private int itemType;

        /// <summary>
        /// 当前选择数量
        /// </summary>
        private int currentNum;

        /// <summary>
        /// 商品信息
        /// </summary>
        private GoodGroup goodGroup;

        #endregion 玩家信息

        #region Unity callback func

        // Use this for initialization
        private void Awake()
        {
            // The child paths are fixed names, so renaming a child in the prefab breaks this
            // lookup.
            icon = transform.Find("Icon").GetComponent<Image>();

            disButton = transform.Find("DisButton").GetComponent<Button>();
            plusButton = transform.Find("PlusButton").GetComponent<Button>();
            plus10Button = transform.Find("Plus10Button").GetComponent<Button>();
            confirmButton = transform.Find("ConfirmButton").GetComponent<Button>();
            subtractButton = transform.Find("SubtractButton").GetComponent<Button>();
            subtract10Button = transform.Find("Subtract10Button").GetComponent<Button>();

            currentNumText = transform.Find("Num/num").GetComponent<Text>();

            // Listeners are added once here, so reopening the box through InitBox does not stack
            // handlers.
            disButton.onClick.AddListener(ClickDisButton);
            plusButton.onClick.AddListener(ClickPlusButton);
            plus10Button.onClick.AddListener(ClickPlus10Button);
            confirmButton.onClick.AddListener(ClickConfirmButton);
            subtractButton.onClick.AddListener(ClickSubtractButton);
            subtract10Button.onClick.AddListener(ClickSubtract10Button);
        }

        // Use this for initialization
        private void Start()
        {
        }

        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <param name="mInf"></param>
        public void InitBox(GoodGroup mInf)
        {
            // Only the per-group price and the price type are copied out; the goods id is read
            // from goodGroup again when confirming.
            goodGroup = mInf;
            perPrice = goodGroup.pricePerGroup;
            currency = goodGroup.priceType;

            // Every opening starts from zero, whatever was chosen the last time.
            currentNum = 0;

            icon.sprite = PoolManager.Instance.Spawn(goodGroup.iconStr, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
            // Confirm starts out clickable on each opening, even if the last click left it
            // disabled.
            confirmButton.interactable = true;
            ReSetNum();
            // The Mask blocks input only while a buy request is waiting, so it starts hidden.
            Mask.SetActive(false);
        }

        /// <summary>
        /// 重置数字信息
        /// </summary>
        private void ReSetNum()
        {
            currentNumText.text = currentNum.ToString();
        }

        /// <summary>
        /// 点击加按钮
        /// </summary>
        private void ClickPlusButton()
        {
            // There is no upper bound here; the balance check on confirm is the only limit.
            currentNum += 1;
            ReSetNum();
        }

        /// <summary>
        /// 点击加10个按钮
        /// </summary>
        private void ClickPlus10Button()
        {
            currentNum += 10;
            ReSetNum();
        }

        /// <summary>
        /// 点击减按钮
        /// </summary>
        private void ClickSubtractButton()
        {
            currentNum -= 1;
            // The count is clamped at zero: from 7, a -1 click gives 6, and from 0 it stays 0.
            if (currentNum <= 0)
            {
                currentNum = 0;
            }
            ReSetNum();
        }

        /// <summary>
        /// 点击减10个按钮
        /// </summary>
        private void ClickSubtract10Button()
        {
            currentNum -= 10;
            if (currentNum <= 0)
            {
                // From 7, subtracting 10 gives -3, which is set to 0.
                currentNum = 0;
            }
            ReSetNum();
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private void ClickDisButton()
        {
            // Hiding keeps the chosen count, but InitBox resets it on the next opening.
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 点击确认按钮
        /// </summary>
        private void ClickConfirmButton()
        {
            // Confirm is disabled first and re-enabled 0.6 seconds later by
            // WaitCanClickConfirmButton, which blocks rapid repeat clicks on both the rejected
            // path and the sent one.
            confirmButton.interactable = false;
            Invoke("WaitCanClickConfirmButton", 0.6f);
            // The total cost is count times per-group price, compared with the held amount of the
            // currency item; for example, 12 groups at 50 need at least 600.
            if (currentNum * perPrice > GameDataManager.Instance.GetDataItem.GetItemCount(currency))
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("ERROR_MONEY_NOT_ENOUGH"));
                return;
            }
            //注册回调
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_MallBuyGoods, OnS2CBuyGoods);
            // The request carries the goods id and currentNum, the same count that was priced
            // against pricePerGroup above.
            Data_C2S_MallBuyGoods tmpData = new Data_C2S_MallBuyGoods();
            tmpData.goodsId = goodGroup.id;
            tmpData.count = currentNum;
            ServerManager.Instance.SendMessage(new Message_C2S_MallBuyGoods(tmpData));
            // The Mask stays up until OnS2CBuyGoods hides the whole box.
            Mask.SetActive(true);
        }

        /// <summary>
        /// 响应服务器的请求
        /// </summary>
        /// <param name="tmpdata"></param>
        private void OnS2CBuyGoods(IData tmpdata)
        {
            // Unregistering at once makes the handler one-shot, and the next confirm registers it
            // again.
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_MallBuyGoods);
            Data_S2C_MallBuyGoods tmpdata1 = tmpdata as Data_S2C_MallBuyGoods;

            // A failed purchase shows nothing here; the box just closes.
            if (tmpdata1.isSuccess)
            {
                // The reward box takes a list, which here holds the single item id and count that
                // the server returned.
                List<RewardItemInfo> tmpList = new List<RewardItemInfo>();
                RewardItemInfo rewardItemInfo = new RewardItemInfo();
                rewardItemInfo.id = tmpdata1.itemInfo.tid;
                rewardItemInfo.count = tmpdata1.itemInfo.count;
                tmpList.Add(rewardItemInfo);

                UIManager.Instance.ShowGetRewardsBox(tmpList);
            }

            // The box closes on success and on failure alike, and the Mask goes with it.
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Runs from the Invoke in ClickConfirmButton, 0.6 seconds after each click.
        /// </summary>
        private void WaitCanClickConfirmButton()
        {
            confirmButton.interactable = true;
        }

        private void Update()
        {
        }

        #endregion Unity callback func
    }
}
