/*
 * Displays one diamond recharge offer and starts its payment. InitInf fills the tile from a
 * RechargeInfoStruct and picks a first-recharge bonus badge or a gift badge based on how many
 * times the product was bought. A click locks the panel through isFadeInEnd, masks the diamond
 * view and asks PayHandler to create a trade order. The callback either reports failure or passes
 * the created order to PayHandler.CallOrderPay, and it releases the lock in both cases.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.Scene2D;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class RechargeItem : MonoBehaviour
    {
        /// <summary>
        /// ClickButton calls SetMask on this, so it must reference the view that owns the tile.
        /// </summary>
        public DiamondView diamondView;
        int versionFlag = 1;
        RechargeInfoStruct rechargeInfoStruct;
        Button button;
        Image icon;
        Image img;
        Text numText;
        Text PriceText;

        GameObject firstTip;
        Text RateText;
        Text RateTip;

        GameObject giveTip;
        Image giveIcon;
        Text giveText;

        [HideInInspector]
        public ShoppingMallPanel parentUI;

        // Use this for initialization
        void Awake()
        {
            img = this.transform.Find("Button/Image").GetComponent<Image>();            //钻石背景图
            icon = this.transform.Find("Button/Icon").GetComponent<Image>();            //钻石icon
            numText = this.transform.Find("Button/Num").GetComponent<Text>();           //钻石数额
            firstTip = this.transform.Find("Button/FirstTip").gameObject;
            PriceText = this.transform.Find("Button/Tip/Price").GetComponent<Text>();   //购买价格
            RateText = this.transform.Find("Button/FirstTip/Rate/Text").GetComponent<Text>();
            RateTip = this.transform.Find("Button/FirstTip/Rate/tip").GetComponent<Text>();
            button = this.transform.Find("Button").GetComponent<Button>();

            //附赠物信息
            giveTip = this.transform.Find("Button/GiveTip").gameObject;
            giveIcon = this.transform.Find("Button/GiveTip/Icon").GetComponent<Image>();
            giveText = this.transform.Find("Button/GiveTip/Text").GetComponent<Text>();

            button.onClick.AddListener(ClickButton);
            // The main currency icon comes from item "2" in the item table. It is set once per
            // tile, independent of the record later passed to InitInf.
            icon.sprite = PoolManager.Instance.Spawn(Class_item.Data["2"].Icon, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
        }

        void Start()
        {
            RateTip.text = LanguageManager.Instance.GetLanguageStr("recharge_addition");
        }

        private void ShowGiveItem()
        {
            // giveItem's Key is an item ID used as a string key for the icon, and its Value is the
            // quantity shown as "+N". A null giveItem hides the badge.
            if (rechargeInfoStruct.giveItem != null)
            {
                //显示赠送物品
                giveTip.SetActive(true);
                giveIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data[rechargeInfoStruct.giveItem.Key.ToString()].Icon, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
                giveText.text = "+" + rechargeInfoStruct.giveItem.Value.ToString();
            }
            else
            {
                giveTip.SetActive(false);
            }
        }

        public void InitInf(RechargeInfoStruct mRechr)
        {
            rechargeInfoStruct = mRechr;
            numText.text = rechargeInfoStruct.damondNum.ToString();

            // The bonus badge stays only while the purchase count is at most firstNum and the rate
            // is non-zero. Example: with firstNum 1 and rate 20, 0 or 1 purchases show "+20%" and
            // no gift, and 2 purchases hide the bonus and show the gift if there is one. firstTip
            // is never activated here, so in the bonus case it keeps the prefab's state.
            if (rechargeInfoStruct.rechargedCount > rechargeInfoStruct.firstNum)
            {
                firstTip.SetActive(false);
                ShowGiveItem();
            }
            else
            {
                if (rechargeInfoStruct.rate == 0)
                {
                    firstTip.SetActive(false);
                    ShowGiveItem();
                }
                else
                {
                    giveTip.SetActive(false);
                    RateText.text = "+" + rechargeInfoStruct.rate.ToString() + "%";
                }
            }
            // price is a string, prefixed with the currency symbol from UtilUI; the background
            // sprite is then resized to its native size.
            PriceText.text = UtilUI.GetCurrencyType() + rechargeInfoStruct.price;
            img.sprite = PoolManager.Instance.Spawn(Class_rechargeinfo.Data[rechargeInfoStruct.id].DiamondsIcon, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
            img.SetNativeSize();
        }

        private void ClickButton()
        {
            if (parentUI.isFadeInEnd)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                parentUI.isFadeInEnd = false;
                // The mask lifts itself after one real second, and TradeCreateCallBack releases
                // the panel lock.
                diamondView.SetMask(true);

                Data_C2S_TradeOrderCreate c2s = new Data_C2S_TradeOrderCreate();
                c2s.productTid = rechargeInfoStruct.id;
                c2s.type = 1;

                // TryParse uses the current culture and leaves payAmount at 0 if the price text
                // does not parse, so such a price is sent as 0.
                c2s.payAmount = 0.0f;
                float.TryParse(rechargeInfoStruct.price, out c2s.payAmount);

                PayHandler.Instance.TradeOrderCreat(c2s, TradeCreateCallBack);
            }
        }

        private void TradeCreateCallBack(IData tmpdata)
        {
            Data_S2C_TradeOrderCreate data = tmpdata as Data_S2C_TradeOrderCreate;

            // On failure the player sees a roll message and the lock is released so the panel
            // responds again.
            if (!data.isSuccess)
            {
                UIManager.Instance.ShowRollWord("查询订单创建失败！", null);
                parentUI.isFadeInEnd = true;
                return;
            }
            Debug.Log("查询订单创建成功！");
            OrderPayInfo infor = new OrderPayInfo();

            // The server's trade number travels as text in extra, next to the full response and
            // the productID from the recharge record.
            infor.extra = data.tradeNo.ToString();
            infor.OrderInfo = data;
            infor.productId = rechargeInfoStruct.productID;
            PayHandler.Instance.CallOrderPay(infor);
            // The lock is released as soon as payment is requested, not when the payment
            // completes.
            parentUI.isFadeInEnd = true;
        }


        private void OnDestroy()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }//Class_end

}
