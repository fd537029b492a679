/*
 * Shows a clickable guest portrait in the side list. InitData binds it to the PlayerOrder stored
 * under the given index in the scene's player dictionary, stores itself on that order, and shows
 * the guest's head sprite. While enabled, it polls the order's lastType once a second to switch
 * between two marker objects. A click, when the shop interface allows it, records the order as the
 * chosen player and opens the order panel. InitData must bind an order before polling reads pslg.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class HandItem : MonoBehaviour
    {
        public Image handIcon;
        private int playerIndex;
        /// <summary>
        /// Looked up on each access rather than cached, so it yields null whenever GetUI returns no
        /// panel or the panel is not a ShopInterFace.
        /// </summary>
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

        private Button button;
        private PlayerOrder pslg;
        public GameObject type1;
        public GameObject type2;

        void Start()
        {
            button = GetComponent<Button>();
            button.onClick.AddListener(OnClickButton);
        }

        private void OnEnable()
        {
            // Polling starts with zero delay and repeats every second; OnDisable cancels it, so a
            // hidden portrait stops polling.
            InvokeRepeating("CheckState", 0, 1f);
        }

        private void OnDisable()
        {
            CancelInvoke();
        }
        
        public void InitData(int _playerIndex, bool _isShow = false)
        {
            playerIndex = _playerIndex;

            // An index missing from the dictionary hides this item instead of binding it, and pslg
            // stays unset.
            if (SceneRoot.instance.playerRoot.dicPlayer.ContainsKey(playerIndex))
            {
                pslg = SceneRoot.instance.playerRoot.dicPlayer[playerIndex] as PlayerOrder;

                // Stores this portrait on the order, so code holding the order can reach it.
                pslg.handItem = this;

                pslg.isShowHandItem = _isShow;

                // The head sprite name comes from the guest table keyed by the order's playerID
                // and is spawned from the pool named after the shop interface panel.
                handIcon.sprite =
                    TSingleBehaviour<PoolManager>.Instance.Spawn(Class_shopguest.Data[pslg.playerID].Head,
                        PanelViewName.ShopInterFace, typeof(Sprite)) as Sprite;
            }
            else
            {
                this.gameObject.SetActive(false);
                Debug.LogWarning("面板右侧特殊顾客没有找到对应的特殊顾客：" + _playerIndex);
            }
        }

        void CheckState()
        {
            // Only lastType 0 and 1 switch the markers; any other value leaves them as they were.
            if (pslg.lastType == 0)
            {
                type1.SetActive(true);
                type2.SetActive(false);
            }
            else if (pslg.lastType == 1)
            {
                type1.SetActive(false);
                type2.SetActive(true);
}
        }

        private void OnClickButton()
        {
            // Acts only when the shop interface exists and its canClickBtn flag is set;
            // choisedPlayer is assigned before the order panel is shown.
            if (shopIF != null && shopIF.canClickBtn)
            {
                shopIF.ClickInteractionObj();
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                //面板
                TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo.choisedPlayer = pslg;
                UIManager.Instance.ShowUI(PanelViewName.OrderPanel, null, true);
            }
        }

        void Update()
        {

        }
    }
}
