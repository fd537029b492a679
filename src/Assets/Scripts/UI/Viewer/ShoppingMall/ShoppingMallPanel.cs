/*
 * Hosts the shopping mall as four tabbed views (diamond, time-favorable, item and gift), with one
 * active at a time. Each tab button goes through OpenPanel, which moves the highlight to the new
 * button, calls OnClose on the previous view and activates the new one. The public isFadeInEnd
 * flag is a shared input lock. OpenPanel, the close button and the item tiles take it, and
 * OpenPanel releases it half a second later through DoClickTap. InitPanel must be called to open
 * the lock and pick the first tab; until then every button is ignored.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.Scene2D;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class ShoppingMallPanel : UIBase
    {
        public GameObject damondView;
        public GameObject giftView;
        public GameObject itemView;
        public GameObject timeFavorableView;

        public GameObject ResBg;

        public Button diamondButton;
        public Button giftButton;
        public Button itemButton;
        public Button timeFavorableButton;
        public Button closeBtn;

        public Sprite btnSprUn;
        public Sprite btnSprSel;
        public Sprite propIconUn;
        public Sprite propIconSel;
        public Sprite diamondIconUn;
        public Sprite diamondIconSel;
        public Sprite giftIconUn;
        public Sprite giftIconSel;
        public Sprite timeFavIconUn;
        public Sprite timeFavIconSel;

        /// <summary>
        /// These three remember the current tab, so the next switch can close its view and restore
        /// its button's unselected icon.
        /// </summary>
        GameObject lastPanel;   //上一个打开面板
        Sprite lastSelectUn;
        Button lastBtn;    //上一个被点击的button

        /// <summary>
        /// Starts false, so every click before InitPanel is ignored.
        /// </summary>
        [HideInInspector]
        public  bool isFadeInEnd;
       
        void Awake()
        {
            // All views start hidden; InitPanel then opens the chosen one.
            damondView.SetActive(false);
            giftView.SetActive(false);
            itemView.SetActive(false);
            timeFavorableView.SetActive(false);

            diamondButton.onClick.AddListener(ClickDamondButton);
            giftButton.onClick.AddListener(ClickGiftButton);
            itemButton.onClick.AddListener(ClickItemButton);
            timeFavorableButton.onClick.AddListener(ClickTimeFavorableButton);
            closeBtn.onClick.AddListener(ClickCloseButton);
        }

        void Start()
        {
        }

        public void ShowResBg(bool isShow)
        {
            // Only shows or hides ResBg; nothing else in this class calls it.
            if (isShow)
            {
                ResBg.SetActive(true);
            }
            else
            {
                ResBg.SetActive(false);
            }
        }

        public void InitPanel(int mType = 0)
        {
            // The lock has to be open before OpenPanel runs, or the first tab would never open.
            // Any value outside 0–3 falls back to the diamond tab.
            isFadeInEnd = true;
            switch (mType)
            {
                case 0:
                    ClickDamondButton();
                    break;
                case 1:
                    ClickTimeFavorableButton();
                    break;
                case 2:
                    ClickItemButton();
                    break;
                case 3:
                    ClickGiftButton();
                    break;
                default:
                    ClickDamondButton();
                    break;
            }
        }

        void ClickCloseButton()
        {
            if (isFadeInEnd)
            {
                // Locking first makes repeated close clicks do nothing while the UI is removed.
                // Camera control is handed back and the ShoppingMall sprite pool is destroyed.
                isFadeInEnd = false;
                CameraController.isCanBeCtr = true;
                PoolManager.Instance.DestroyPool(PanelViewName.ShoppingMall);
                UIManager.Instance.DelUI(PanelViewName.ShoppingMall);
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            }
        }

        private void ClickDamondButton()
        {
            OpenPanel(ChoiseType.diamond);
        }

        void ClickGiftButton()
        {
            OpenPanel(ChoiseType.gift);
        }

        private void ClickItemButton()
        {
            OpenPanel(ChoiseType.item);
        }

        void ClickTimeFavorableButton()
        {
            OpenPanel(ChoiseType.timeFavorable);
        }

        void ChoiseBtn(ChoiseType mType)
        {
            // Restores the previous button with the unselected icon saved by the last call, before
            // the switch below overwrites lastSelectUn.
            if (lastBtn != null)
            {
                Sprite a2 = btnSprUn;
                lastBtn.GetComponent<LabelBtn>().SetState(lastSelectUn, a2);
            }

            // These defaults apply only if mType matches no case; the diamond button would then
            // get propIconUn.
            Button a = diamondButton;
            Sprite b = btnSprSel;
            Sprite c = propIconUn;
            switch (mType)
            {
                case ChoiseType.diamond:
                    a = diamondButton;
                    c = diamondIconSel;
                    lastSelectUn = diamondIconUn;
                    break;
                case ChoiseType.gift:
                    a = giftButton;
                    c = giftIconSel;
                    lastSelectUn = giftIconUn;
                    break;
                case ChoiseType.item:
                    a = itemButton;
                    c = propIconSel;
                    lastSelectUn = propIconUn;
                    break;
                case ChoiseType.timeFavorable:
                    a = timeFavorableButton;
                    c = timeFavIconSel;
                    lastSelectUn = timeFavIconUn;
                    break;
            }
            // The newly selected button gets btnSprSel as its background, while the restored one
            // above gets btnSprUn.
            a.GetComponent<LabelBtn>().SetState(c, b, true);
            lastBtn = a;
        }

        void OpenPanel(ChoiseType mType)
        {
            if (isFadeInEnd)
            {
                isFadeInEnd = false;
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                ChoiseBtn(mType);

                // Reselecting the current tab closes and reactivates the same view; for
                // DiamondView this clears its tiles in OnClose and rebuilds them in OnEnable.
                if (lastPanel != null)
                {
                    lastPanel.GetComponent<BaseView>().OnClose();
                }

                GameObject a = null;
                switch (mType)
                {
                    case ChoiseType.timeFavorable:
                        a = timeFavorableView;
                        break;
                    case ChoiseType.item:
                        a = itemView;
                        break;
                    case ChoiseType.gift:
                        a = giftView;
                        break;
                    case ChoiseType.diamond:
                        a = damondView;
                        break;
                }
                a.SetActive(true);
                lastPanel = a;
                // Invoke finds the method by name, so the string must match DoClickTap; the lock
                // reopens 0.5 s after the switch.
                Invoke("DoClickTap", 0.5f);
            }
        }
        void DoClickTap()
        {
            // Cancels any DoClickTap still pending before releasing the lock.
            CancelInvoke("DoClickTap");
            isFadeInEnd = true;
        }

        void Update()
        {
        }



    }//Class_end

    }
