/*
 * Keeps a bubble above one guest's 2D sprite. Init binds it to that guest's PlayerOrder, after
 * which Update re-anchors it every frame from the guest's screen position. For an unfinished
 * order, it checks once a second: it sends the guest away once expireTime has passed and switches
 * to the urgent look when fewer than urgentTime seconds remain. A finished order simply restores
 * its saved lastType. The display type lives on the PlayerOrder so it survives the bubble being
 * rebuilt, and clicks open the order panel as the side portrait does.
 */
using System;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;
using Assets.Scripts.Utils;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class PopItem : MonoBehaviour
    {
        //0为无显示状态,1为普通显示状态，2未开启，3未解锁
        public Sprite type0, type1, type2, type3;
        private Image typeImage;

        private Button button;

        private Transform player2DTrans;
        private OrderGuest OrderGuestPanel;
        private RectTransform rectTransform;

        private int playerIndex;
        //商店界面
        private ShopInterFace shopIF
        {
            get
            {
                UIBase panel = UIManager.Instance.GetUI(PanelViewName.ShopInterFace);
                if (panel != null)
                {
                    return panel as ShopInterFace;
                }

                return null;
            }
        }

        private PlayerOrder pslg;

        private bool isInit = false;
        
        /// <summary>
        /// Offsets scale the guest's Height from the shop guest table: x moves by 0.1 and y by 0.92
        /// of that height, in canvas units.
        /// </summary>
        private Vector2 itemOffSet = new Vector2(0.1f, 0.92f);

        /// <summary>
        /// Seconds before expireTime at which the bubble turns urgent.
        /// </summary>
        private int urgentTime = 600;
        // Use this for initialization
        void Awake()
        {
            typeImage = transform.Find("popItem/Type").GetComponent<Image>();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(int _playerIndex, bool _isShow = false)
        {
            playerIndex = _playerIndex;
            // The Button sits on a child, so it is found with GetComponentInChildren.
            button = GetComponentInChildren<Button>();
            button.onClick.AddListener(OnClickButton);
            // The bubble must be parented directly under an OrderGuest, as ReStart does, because
            // AnchorTheGameObj reads its rw.
            OrderGuestPanel = transform.parent.GetComponent<OrderGuest>();
            rectTransform = GetComponent<RectTransform>();

            if (SceneRoot.instance.playerRoot.dicPlayer.ContainsKey(playerIndex))
            {
                pslg = SceneRoot.instance.playerRoot.dicPlayer[playerIndex] as PlayerOrder;
                
                //引用
                pslg.popItem = this;

                // Set only on success, so Update never anchors a bubble whose index was not found.
                isInit = true;

                pslg.isShowPop = _isShow;
                //在类中初始化具体时间
                if (!pslg.isFinish)
                {
                    // The first check runs after one second, then every second until OnDestroy
                    // cancels it.
                    InvokeRepeating("CheckState", 1f, 1f);
                }
                else
                {
                    ChangeTypeLogic(pslg.lastType);
                }
            }
            else
            {
                this.gameObject.SetActive(false);
                Debug.LogWarning("头顶气泡没有找到对应的特殊顾客：" + _playerIndex);
            }
        }

        public void AnchorTheGameObj()
        {
            player2DTrans = SceneRoot.instance.playerRoot.dicPlayer[playerIndex].player2D.transform;
            Vector3 screenPos = Scenen2DCamera.Instance.camera.WorldToScreenPoint(player2DTrans.position);
            // Screen pixels map to canvas units by proportion, e.g. screenPos.x 480 on a 960-wide
            // screen with rw.x 1920 gives 960, before the height offset is added.
            float _x = (screenPos.x / Screen.width) * OrderGuestPanel.rw.x;
            float _y = (screenPos.y / Screen.height) * OrderGuestPanel.rw.y;
            
            _x += itemOffSet.x * Class_shopguest.Data[SceneRoot.instance.playerRoot.dicPlayer[playerIndex].playerID].Height;
            _y += itemOffSet.y * Class_shopguest.Data[SceneRoot.instance.playerRoot.dicPlayer[playerIndex].playerID].Height;

            rectTransform.anchoredPosition = new Vector2(_x, _y);
        }

        void CheckState()
        {
            // Types 2 and 3 (not open, not unlocked) freeze the bubble: no expiry check and no
            // switch to urgent.
            if (pslg.lastType == 2 || pslg.lastType == 3)
            {
                return;
            }

            if (Util.GetCurServerTime > pslg.orderInfo.expireTime)
            {
                // Once expired, an open order panel is removed whichever guest it shows, and then
                // this guest is sent away.
                if (UIManager.Instance.GetUI(PanelViewName.OrderPanel) != null)
                {
                    UIManager.Instance.DelUI(PanelViewName.OrderPanel);
                }
                //让顾客走
                pslg.GoAway();
            }
            else if (pslg.orderInfo.expireTime - Util.GetCurServerTime < urgentTime)
            {
                // e.g. expireTime 1000 at server time 500 leaves 500, below 600, so type 1 is
                // requested.
                changeTimeType(1);
            }
        }

        #region 事件监听

        /// <summary>
        /// 交互按钮被点击
        /// </summary>
        private void OnClickButton()
        {
            if (shopIF != null && shopIF.canClickBtn)
            {
                shopIF.ClickInteractionObj();
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                //面板
                TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo.choisedPlayer = pslg;
                UIManager.Instance.ShowUI(PanelViewName.OrderPanel, null, true);
            }
        }

        #endregion

        /// <summary>
        /// 改变图片的显示状态
        /// </summary>
        /// <param name="_type"></param>
        public void changeTimeType(int _type)
        {
            // Skipping an equal type keeps the once-a-second urgent check from resetting the
            // sprite and button repeatedly.
            if (_type != pslg.lastType)
            {
                ChangeTypeLogic(_type);
                pslg.lastType = _type;
            }
        }

        /// <summary>
        /// Type 0 and unknown values change nothing; of the handled cases, only type 1 leaves the
        /// button clickable.
        /// </summary>
        private void ChangeTypeLogic(int _type)
        {
            switch (_type)
            {
                case 1://紧急
                    typeImage.sprite = type1;
                    button.interactable = true;
                    break;
                case 2://特殊的物件不显示红色
                    typeImage.sprite = type2;
                    button.interactable = false;
                    break;
                case 3:
                    typeImage.sprite = type3;
                    button.interactable = false;
                    break;
                default:
                    break;
            }
        }

        private void OnDestroy()
        {
            CancelInvoke();
        }

        // Update is called once per frame
        void Update()
        {
            if (isInit)
            {
                // Re-anchored every frame, so the bubble follows the guest as it or the 2D camera
                // moves.
                AnchorTheGameObj();
            }
        }

    }
}
