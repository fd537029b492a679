/*
 * Lists time-limited sale offers the player has not bought yet. OnEnable subscribes to the
 * Mall_TimeFavorableViewReset event and builds the list, and OnDisable unsubscribes, so a reset
 * event rebuilds the view only while it is shown. InitView turns each server sale entry with
 * purchasedCount 0 into a FavorableInfStruct using the Class_rechargeoutlet row for its tid,
 * creates one FavorableItem per entry and shows the tip label when none are left. SetMask lets
 * callers block the view for one real-time second.
 */
using LorroVo.Network.Proto;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Event;
using Assets.Scripts.Utils;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component;
using Assets.Scripts.Scene2D;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class TimeFavorableView : BaseView
    {
        public Transform contant;
        public GameObject item;
        public Text LeftTimeText;
        public ShoppingMallPanel parentUI;
        private GameObject mask;
        public Text TipsLabel;
        private void Awake()
        {
            // The mask must be a child named "Mask"; Find returns null otherwise, and the
            // gameObject access would then fail.
            mask = transform.Find("Mask").gameObject;
            TipsLabel.text = LanguageManager.Instance.GetLanguageStr("No_Items_Tips");
        }
        // Start is called before the first frame update
        void Start()
        {
            Debug.Log("打来限时优惠面板");
        }

        private void OnEnable()
        {
            // The handler is added on every enable and removed in OnDisable.
            EventMgr.Instance.CleanEventListener(EnumEventType.Mall_TimeFavorableViewReset);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Mall_TimeFavorableViewReset, TimeFavorableViewReset);
            InitView();
        }
        private void TimeFavorableViewReset(CoreEvent<bool> e)
        {
            InitView();
        }

        private void InitView()
        {
            SetMask(false);
            UtilS2D.ClearChild(contant);
            List<FavorableInfStruct> datas = new List<FavorableInfStruct>();
            var e = GameDataManager.Instance.GetDataMall.serverSaleGoods.GetEnumerator();
            while (e.MoveNext())
            {
                MallBoxInfo mallBoxInfo = e.Current.Value;
                // Offers already bought at least once are skipped.
                if (mallBoxInfo.purchasedCount == 0)
                {
                    FavorableInfStruct favorableInf = new FavorableInfStruct();
                    var tmpData = Class_rechargeoutlet.Data[mallBoxInfo.tid];
                    favorableInf.id = tmpData.ID;
                    // An offer can still show as bought when its id appears in
                    // favorableBuyedProductIds, even though purchasedCount is 0.
                    if (GameDataManager.Instance.GetDataMall.favorableBuyedProductIds.Contains(favorableInf.id))
                    {
                        favorableInf.isBuyed = true;
                    }
                    else
                    {
                        favorableInf.isBuyed = false;
                    }
                    favorableInf.closeTime = mallBoxInfo.closeTime;
                    favorableInf.price = tmpData.GiftDiscount;
                    favorableInf.fullPrice = tmpData.GiftPrice;
                    favorableInf.imgStr = tmpData.GiftPicture;
                    favorableInf.productID = tmpData.ProductId;
                    favorableInf.desc = tmpData.Desc;
                    // ItemGift lists its contents separated by '|'; each part is passed on as
                    // written to FavorableItem.
                    favorableInf.items = tmpData.ItemGift.Split('|');
                    datas.Add(favorableInf);
                }
            }
            // The enumerator is disposed by hand because it is walked with MoveNext rather than
            // foreach.
            e.Dispose();
            foreach (var tmpData in datas)
            {
                FavorableItem favorableItem = Instantiate(item, contant).GetComponent<FavorableItem>();
                favorableItem.parentUI = parentUI;
                favorableItem.InitItem(tmpData);
            }
            // The tip label appears only when no offer passed the filter.
            if (datas.Count == 0)
            {
                TipsLabel.gameObject.SetActive(true);
            }
            else
            {
                TipsLabel.gameObject.SetActive(false);
            }
            LeftTimeText.text = "";
        }

        public void SetMask(bool isMask)
        {
            mask.SetActive(isMask);
            if (isMask)
            {
                // Each call with true starts its own one-second coroutine, so overlapping calls
                // hide the mask when the earliest one ends.
                StartCoroutine(waitToCtr());
            }
        }

        IEnumerator waitToCtr()
        {
            // Real time is used so the wait still ends when Time.timeScale is 0.
            yield return new WaitForSecondsRealtime(1);
            mask.SetActive(false);
        }

        // Update is called once per frame
        void Update()
        {

        }

        private void OnDisable()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Mall_TimeFavorableViewReset, TimeFavorableViewReset);
        }

        /// <summary>
        /// Removes the created offer items before hiding; OnEnable builds them again.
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
