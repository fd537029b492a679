/*
 * Shows one recharge tile per recharge-table entry inside the mall's diamond tab. When the view is
 * enabled it registers for the diamond-view reset event and builds the tiles. The reset event
 * rebuilds them, and disabling the view unregisters. Each tile gets the same ShoppingMallPanel
 * reference. SetMask raises a blocking overlay that hides itself after one second of real time.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class DiamondView : BaseView
    {
        public Transform contant;
        public GameObject item;

        public Sprite diamonds1;
        public Sprite diamonds2;
        public Sprite diamonds3;
        public Sprite diamonds4;
        public Sprite diamonds5;
        public Sprite diamonds6;

        public ShoppingMallPanel parentUI;
        /// <summary>
        /// Child named "Mask", found in Awake; SetMask and InitView use it, so they cannot run
        /// before Awake.
        /// </summary>
        GameObject Mask;

        void Awake()
        {
            Mask = this.transform.Find("Mask").gameObject;
        }

        void Start()
        {
            Debug.Log("打开钻石面板");
        }

        void OnEnable()
        {
            // Clearing first means only this handler is registered for the reset event each time
            // the view becomes active; OnDisable removes it again.
            EventMgr.Instance.CleanEventListener(EnumEventType.Mall_DiamondViewReset);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Mall_DiamondViewReset, DiamondViewResetEvent);
            InitView();
        }

        void DiamondViewResetEvent(CoreEvent<bool> e)
        {
            InitItems();
            SetMask(false);
        }

        void InitView()
        {
            InitItems();
            SetMask(false);
        }

        void InitItems()
        {
            if (item == null)
            {
                Debug.LogError("Init-DiamondView-item == null");
                return;
            }

            // Old tiles are destroyed first so that re-enabling or a reset does not duplicate
            // them. Purchase counts come from the server recharge data keyed by recharge ID; an ID
            // missing there counts as never bought (0).
            UtilS2D.ClearChild(contant);
            List<RechargeInfoStruct> list = new List<RechargeInfoStruct>();
            foreach (var item in Class_rechargeinfo.Data)
            {
                RechargeInfoStruct a = new RechargeInfoStruct();
                a.id = item.Value.ID;
                a.price = item.Value.DiamondsPrice;
                a.rate = item.Value.FirstRechargeRate;
                a.firstNum = item.Value.FirstRecharge;
                a.giveItem = item.Value.GiftDiamondsNum;
                a.damondNum = item.Value.DiamondsNum.Value;
                a.productID = item.Value.ProductId;

                if (GameDataManager.Instance.GetDataMall.serverConfRecharge.ContainsKey(item.Value.ID))
                {
                    a.rechargedCount = GameDataManager.Instance.GetDataMall.serverConfRecharge[item.Value.ID].count;
                }
                else
                {
                    a.rechargedCount = 0;
                }
                list.Add(a);
            }

            // Inside this loop item is the record, while this.item is the tile prefab being cloned
            // under contant.
            foreach (var item in list)
            {
                GameObject o = GameObject.Instantiate(this.item, contant);
                o.transform.localScale = Vector3.one;
                RechargeItem el = o.GetComponent<RechargeItem>();
                el.parentUI = parentUI;
                el.InitInf(item);
            }
        }

        public void SetMask(bool isMask)
        {
            Mask.SetActive(isMask);
            if (isMask)
            {
                // Every call with true starts a separate timer, and the first one to finish hides
                // the mask. WaitForSecondsRealtime ignores Time.timeScale, so the mask still lifts
                // while the game is paused.
                StartCoroutine(WaiteToCanCtr());
            }
        }

        IEnumerator WaiteToCanCtr()
        {
            yield return new WaitForSecondsRealtime(1);
            Mask.SetActive(false);
        }

        // Update is called once per frame
        void Update()
        {
        }

        void OnDisable()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Mall_DiamondViewReset, DiamondViewResetEvent);
        }

        public override void OnClose()
        {
            base.OnClose();
            // Deactivating triggers OnDisable, which drops the reset listener.
            UtilS2D.ClearChild(contant);
            this.gameObject.SetActive(false);
        }

    }
}
