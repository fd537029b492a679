/*
 * Builds the mall's gift list. Each time the panel is enabled, and whenever a Mall_GiftBoxReset
 * event arrives, it destroys the existing rows and creates one item prefab per gift in the mall
 * data, filling each from the recharge gift table plus the server's open and close times and
 * purchase count. The listener is added in OnEnable and removed in OnDisable, so only an enabled
 * panel reacts to the event. SetMask(false) blocks clicks, and a coroutine turns them back on
 * after one real-time second. Every method first asks the runtime patch registry for a replacement
 * under its own id, and if one exists it runs that instead of its body and returns.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.Scene2D;
using UnityEngine;
using UnityEngine.UI;
using static LorroVo.Network.Proto.MallBoxInfo;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork;
using IFix;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class GiftView : BaseView
    {
        /// <summary>
        /// SetMask toggles its interactable flag, and WaitToRestoreInteraction sets it back to
        /// true.
        /// </summary>
        public CanvasGroup canvasGroup;
        /// <summary>
        /// Parent of the generated gift rows; InitItems and OnClose clear it.
        /// </summary>
        public Transform contant;
        /// <summary>
        /// Prefab cloned once per gift; it must carry a GiftItem component, because the
        /// GetComponent result is used without a check.
        /// </summary>
        public GameObject item;
        /// <summary>
        /// Handed on to every generated GiftItem.
        /// </summary>
        public ShoppingMallPanel parentUI;
        void Awake() {
            if (IFix.WrappersManagerImpl.IsPatched(2946))
            {
                IFix.WrappersManagerImpl.GetPatch(2946).__Gen_Wrap_0(this);
                return;
            }
        }

        // Start is called before the first frame update
        void Start()
        {
            if (IFix.WrappersManagerImpl.IsPatched(2947))
            {
                IFix.WrappersManagerImpl.GetPatch(2947).__Gen_Wrap_0(this);
                return;
            }
            Debug.Log("打开礼物面板");
        }

        void OnEnable()
        {
            if (IFix.WrappersManagerImpl.IsPatched(2948))
            {
                IFix.WrappersManagerImpl.GetPatch(2948).__Gen_Wrap_0(this);
                return;
            }
            // Listeners for this event type are cleared before the new one is added, so repeated
            // enable cycles end with one GiftViewReset subscription.
            EventMgr.Instance.CleanEventListener(EnumEventType.Mall_GiftBoxReset);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Mall_GiftBoxReset, GiftViewReset);
            // The list is rebuilt on every enable, so the rows show the current mall data.
            InitView();

        }

        /// <summary>
        /// 购买成功重新加载列表
        /// </summary>
        /// <param name="e"></param>
        private void GiftViewReset(CoreEvent<bool> e)
        {
            if (IFix.WrappersManagerImpl.IsPatched(2949))
            {
                IFix.WrappersManagerImpl.GetPatch(2949).__Gen_Wrap_2(this, e);
                return;
            }
            InitView();

            // InitView has already set the mask to true; with true no restore coroutine is
            // started.
            SetMask(true);
        }

        /// <summary>
        /// 初始化面板内容
        /// </summary>
        private void InitView()
        {
            if (IFix.WrappersManagerImpl.IsPatched(2950))
            {
                IFix.WrappersManagerImpl.GetPatch(2950).__Gen_Wrap_0(this);
                return;
            }
            SetMask(true);
            InitItems();
        }

        public void SetMask(bool isActiv)
        {
            if (IFix.WrappersManagerImpl.IsPatched(2894))
            {
                IFix.WrappersManagerImpl.GetPatch(2894).__Gen_Wrap_48(this, isActiv);
                return;
            }
            // With true the group is enabled at once and nothing is scheduled.
            canvasGroup.interactable = isActiv;
            if (!isActiv)
            {
                // Each false call starts its own coroutine; two calls half a second apart enable
                // the group at one second and again at one and a half.
                StartCoroutine(waitToCtr());
            }
        }

        private IEnumerator waitToCtr() {
            if (IFix.WrappersManagerImpl.IsPatched(2895))
            {
                return IFix.WrappersManagerImpl.GetPatch(2895).__Gen_Wrap_21(this);
            }
            // The iterator body does not run until StartCoroutine drives it.
            return WaitToRestoreInteraction();
        }

        private IEnumerator WaitToRestoreInteraction() {
            // A real-time wait, so a paused Time.timeScale does not hold back the restore.
            yield return new WaitForSecondsRealtime(1);
            canvasGroup.interactable = true;
        }

        /// <summary>
        /// 初始化信息展示
        /// </summary>
        private void InitItems() {
            if (IFix.WrappersManagerImpl.IsPatched(2951))
            {
                IFix.WrappersManagerImpl.GetPatch(2951).__Gen_Wrap_0(this);
                return;
            }
            ///清除点已生成的物体
            UtilS2D.ClearChild(contant);
            // Gifts are read in the dictionary's enumeration order, which sets the order of the
            // rows.
            var serverGifts = GameDataManager.Instance.GetDataMall.serverConfGifts;
            List<GiftInfStruct> giftInfList = new List<GiftInfStruct>();
            foreach (var giftInfo in serverGifts)
            {
                GiftInfStruct info = new GiftInfStruct();
                var data = giftInfo.Value;
                // The server entry's tid keys the static gift table, which supplies the price, buy
                // type, product id, allowed buy count, picture and item list.
                var serverData = Class_rechargecommongift.Data[data.tid];
                info.id = serverData.ID;
                info.price = serverData.GiftPrice;
                info.type = serverData.BuyType;
                info.productId = serverData.ProductId;
                info.buyTimes = serverData.BuyTimes;
                info.image = serverData.GiftPicture;
                info.openTime = giftInfo.Value.openTime;
                info.closeTime = giftInfo.Value.closeTime;
                info.buyCount = giftInfo.Value.purchasedCount;
                // The item list is a pipe-separated string; for example "a|b|c" gives three
                // entries.
                info.items = serverData.ItemGift.Split('|');
                giftInfList.Add(info);
            }
            foreach (var giftData in giftInfList)
            {
                // Rows are created only after every gift has been gathered; each clone is parented
                // to contant, gets the parent panel, and then gets its data.
                GiftItem giftItem = Instantiate(item, contant).GetComponent<GiftItem>();
                giftItem.parentUI = parentUI;
                giftItem.InitItem(giftData);
            }
        }

        // Update is called once per frame
        void Update()
        {
            if (IFix.WrappersManagerImpl.IsPatched(2952))
            {
                IFix.WrappersManagerImpl.GetPatch(2952).__Gen_Wrap_0(this);
                return;
            }

        }

        void OnDisable()
        {
            if (IFix.WrappersManagerImpl.IsPatched(2953))
            {
                IFix.WrappersManagerImpl.GetPatch(2953).__Gen_Wrap_0(this);
                return;
            }
            // Undoes the subscription made in OnEnable.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Mall_GiftBoxReset, GiftViewReset);
        }

        public override void OnClose()
        {
            if (IFix.WrappersManagerImpl.IsPatched(2954))
            {
                IFix.WrappersManagerImpl.GetPatch(2954).__Gen_Wrap_0(this);
                return;
            }
            base.OnClose();
            // The rows are destroyed before the panel is hidden; deactivating it then runs
            // OnDisable, which drops the listener.
            UtilS2D.ClearChild(contant);
            gameObject.SetActive(false);
        }

    }
}
