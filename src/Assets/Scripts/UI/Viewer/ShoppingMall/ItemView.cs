/*
 * Fills the mall's item tab and buys one item group at a time. InitItems builds a GoodGroup from
 * each server-configured good, with price and icon taken from Class_rechargeitem under the same
 * key. It then adds every table row whose ItemType is not 1, and creates one PropItem per group.
 * ChoiseProp locks the view's input for 0.6 seconds and checks the player's holdings of the price
 * currency. If the player has too little, it shows a message and runs the caller's callback.
 * Otherwise it registers for the purchase reply and sends a request for one group. OnS2CBuyGoods
 * unregisters and shows any reward. The stored callback runs once, either right away or after the
 * reward box closes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine.UI;
using LorroVo.Network.Proto;
using Assets.Scripts.UI.Component;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.MallBuyGoods;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class ItemView : BaseView
    {
        public ShoppingMallPanel mallPanel;
        public GameObject item;
        public Transform contant;
        public GameObject buyItemBox;
        public ShoppingMallPanel parentUI;
        /// <summary>
        /// Holds the caller's callback from ChoiseProp until the purchase ends; it is set to null
        /// each time it runs, so it runs only once.
        /// </summary>
        Action choiseCallBack = null;
        CanvasGroup cGroup;
        private void Awake()
        {
            cGroup = GetComponent<CanvasGroup>();
        }
        void Start()
        {
            Debug.Log("打开道具面板");
        }
        private void OnEnable()
        {
            // The list is rebuilt on every enable, and OnClose clears it.
            InitView();
        }
        public void InitView()
        {
            buyItemBox.SetActive(false);
            InitItems();
        }
        public void InitItems()
        {
            UtilS2D.ClearChild(contant);
            List<GoodGroup> goodGroups = new List<GoodGroup>();
            foreach (var tmpData in GameDataManager.Instance.GetDataMall.serverConfGoods)
            {
                GoodGroup goodGroup = new GoodGroup();
                MallGoodsInfo mallGoodsInfo = tmpData.Value;
                goodGroup.id = mallGoodsInfo.tid;//道具id
                goodGroup.goodID = mallGoodsInfo.content.tid;//商品id
                goodGroup.numPerGroup = mallGoodsInfo.content.count;
                // Key and value come from two tables: the serverConfGoods key selects the
                // Class_rechargeitem row for price and icon.
                Class_rechargeitem tmpClass = Class_rechargeitem.Data[tmpData.Key];
                goodGroup.priceType = tmpClass.FirstRechargeRate.Key;
                goodGroup.pricePerGroup = tmpClass.FirstRechargeRate.Value;
                goodGroup.iconStr = tmpClass.ItemIcon;
                goodGroups.Add(goodGroup);
            }
            foreach (var tmpData in Class_rechargeitem.Data)
            {
                // Rows with ItemType 1 are left out of this second pass.
                if (tmpData.Value.ItemType == 1)
                {
                    continue;
                }
                GoodGroup goodGroup = new GoodGroup();
                // ItemContent must be "goodID_count", for example "1001_5" gives goodID 1001 and
                // numPerGroup 5; int.Parse throws if a part is not a number.
                string[] goodData = tmpData.Value.ItemContent.Split('_');
                goodGroup.id = tmpData.Value.ID;//道具id
                goodGroup.goodID = int.Parse(goodData[0]);//商品id
                goodGroup.numPerGroup = int.Parse(goodData[1]);
                goodGroup.priceType = tmpData.Value.FirstRechargeRate.Key;
                goodGroup.pricePerGroup = tmpData.Value.FirstRechargeRate.Value;
                goodGroup.iconStr = tmpData.Value.ItemIcon;
                goodGroups.Add(goodGroup);
            }
            foreach (var tmpGourp in goodGroups)
            {
                GameObject prop = Instantiate(item, contant, false);
                prop.name = tmpGourp.id.ToString();
                var prpoInf = prop.GetComponent<PropItem>();
                prpoInf.parentUI = parentUI;
                prpoInf.InitPropItem(tmpGourp);
            }
            // A rebuild drops any callback left from an earlier purchase.
            choiseCallBack = null;
        }

        public void ChoiseProp(GoodGroup mInf, Transform trans, Action callBack)
        {
            GameDataManager.Instance.GetDataItem.ResetLastHPNum();
            // A null callback keeps whatever callback was already stored.
            if (callBack != null)
            {
                choiseCallBack = callBack;
            }
            cGroup.interactable = false;
            // Invoke finds the method by its name string, so renaming WaitCanClickConfirmButton
            // would leave the view locked.
            Invoke("WaitCanClickConfirmButton", 0.6f);
            // The price is compared with the player's count of the item whose id is priceType; a
            // price equal to the count is enough.
            if (mInf.pricePerGroup > GameDataManager.Instance.GetDataItem.GetItemCount(mInf.priceType))
            {
                switch (mInf.priceType)
                {
                    case 1:
                        //金币不足
                        UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("tipsbox_nocoin"), trans);
                        break;
                    case 2:
                        //钻石不足
                        UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("tipsbox_nodiamond"), trans);
                        break;
                    case 4:
                        //体力不足
                        UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("tipsbox_noheart"), trans);
                        break;
                    default:
                        //货币不足
                        UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("ERROR_MONEY_NOT_ENOUGH"), trans);
                        break;
                }
                if (choiseCallBack != null)
                {
                    choiseCallBack();
                    choiseCallBack = null;
                }
            }
            else
            {
                // The reply handler is registered before the request is sent, so the server's
                // answer cannot arrive without a listener.
                ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_MallBuyGoods, OnS2CBuyGoods);
                Data_C2S_MallBuyGoods dataC2S = new Data_C2S_MallBuyGoods();
                dataC2S.goodsId = mInf.id;
                dataC2S.count = 1;
                ServerManager.Instance.SendMessage(new Message_C2S_MallBuyGoods(dataC2S));
            }
        }
        void OnS2CBuyGoods(GameServer.Interface.IData tmpdata)
        {
            // Unregistered at once, so each registration handles a single reply.
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_MallBuyGoods);
            var msg = tmpdata as Data_S2C_MallBuyGoods;
            //刷新物品显示
            if (msg.isSuccess)
            {
                List<RewardItemInfo> rewardItemInfos = new List<RewardItemInfo>();
                RewardItemInfo rewardItemInfo = new RewardItemInfo();
                rewardItemInfo.id = msg.itemInfo.tid;
                rewardItemInfo.count = msg.itemInfo.count;
                rewardItemInfos.Add(rewardItemInfo);
                // The resource bar is hidden while the reward box is open, and the box's close
                // action shows it again before running the callback.
                mallPanel.ShowResBg(false);
                UIManager.Instance.ShowGetRewardsBox(rewardItemInfos, () =>
                {
                    mallPanel.ShowResBg(true);
                    if (choiseCallBack != null)
                    {
                        choiseCallBack();
                        choiseCallBack = null;
                    }
                }, false);
            }
            else
            {
                // On a failed purchase the callback still runs, so the caller is always released.
                if (choiseCallBack != null)
                {
                    choiseCallBack();
                    choiseCallBack = null;
                }
            }
        }


        void WaitCanClickConfirmButton()
        {
            cGroup.interactable = true;
        }
        private void Update()
        {
        }

        /// <summary>
        /// Clears the created items before hiding; OnEnable builds them again.
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();
            UtilS2D.ClearChild(contant);
            gameObject.SetActive(false);
        }

        void big()
        {
            base.OnClose();
        }
    }
}
