/*
 * A popup shown when an item runs short. It shows current against target amounts and the item's
 * icon, and it works out the cost to buy the shortfall from Class_exchange. Init must run before a
 * click, because it sets the callbacks, the rate and tarResNum. The OK button either lets the
 * panel fade out with OkCallBack kept, or calls NotEnoughCallBack and drops OkCallBack.
 * OnFadeOutEnd deletes the panel and then runs whatever OkCallBack is left.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component {
    /// <summary>
    /// 道具不足弹窗
    /// </summary>
	public class UpgradeCoinPanel : UI_Panel_Base {

        /// <summary>
        /// 购买按钮
        /// </summary>
        public Button okBtn;
        /// <summary>
        /// 取消按钮
        /// </summary>
        public Button closeBtn;
        /// <summary>
        /// 提示内容
        /// </summary>
        public Text contentText;
        /// <summary>
        /// 提示标题
        /// </summary>
        public Text titleText;
        /// <summary>
        /// 道具数量
        /// </summary>
        public Text numText;
        public Text btnText;
        public Image coinIcon;//显示的道具资源
        public GameObject coinCostObj;
        public GameObject diamondCostObj;
        public Text coinCostText;
        public Text diamondCostText;

        public Color32 curColor;
        public Color32 targetColor;
        /// <summary>
        /// Exchange rate from the last matching Class_exchange row. It is a field, so if no row
        /// matches, the value from an earlier Init, or 0, is used.
        /// </summary>
        private float tempRate;

        //需要的购买资源数量
        int tarResNum = 0;
        int curResId = 0;
        int targetResId = 0;

        /// <summary>
        /// 确定事件
        /// </summary>
        System.Action OkCallBack;

        /// <summary>
        /// 道具不足时的购买回调
        /// </summary>
        System.Action NotEnoughCallBack;

        /// <summary>
        /// Places this panel on the Tip UI layer.
        /// </summary>
        public override Assets.Scripts.UI.Enum.EnumUILayer Layer {
            get { return Assets.Scripts.UI.Enum.EnumUILayer.Tip; }
        }

        /// <summary>
        /// Listeners are added here and removed in OnDestroy with the same method groups.
        /// </summary>
        void Awake() {
            SetTextLanguage();
            okBtn.onClick.AddListener(OnClickOkBtn);
            closeBtn.onClick.AddListener(OnClickCloseBtn);
        }

        void OnDestroy() {
            okBtn.onClick.RemoveListener(OnClickOkBtn);
            closeBtn.onClick.RemoveListener(OnClickCloseBtn);
        }

        /// <summary>
        /// The button text is a fixed "+", not a language string.
        /// </summary>
        public void SetTextLanguage() {
            titleText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_nocoin");
            contentText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("levelup_coins_not");
            btnText.text = "+";
        }


        public void Init(int cur,int target, int curId,int targetId, System.Action confirmCallBack,System.Action noEnoughCallBack)
        {
            curResId = curId;
            targetResId = targetId;
            OkCallBack = confirmCallBack;
            NotEnoughCallBack = noEnoughCallBack;
            // Builds rich text such as "<color=#RRGGBB>300</color> / <color=#RRGGBB>1000</color>",
            // with the current amount in curColor and the target in targetColor.
            numText.text =
                 "<color=#" + ColorUtility.ToHtmlStringRGB((Color)curColor) + ">" + cur.ToString() + "</color>" + " / " +
                 "<color=#" + ColorUtility.ToHtmlStringRGB(targetColor) + ">" + target.ToString() + "</color>";

            // Looks up the icon of the current resource's item row and spawns that sprite from the
            // Upgradgepanel pool.
            coinIcon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[curResId.ToString()].Icon, PanelViewName.Upgradgepanel, typeof(Sprite)) as Sprite;

            coinCostText.text = cur.ToString();

            foreach(var v in Class_exchange.Data)
            {
                // A row matches when its item IDs equal curId and targetId and the shortfall
                // (target - cur) lies within its inclusive MinRange..MaxRange. int.Parse throws if
                // a range value is not an integer.
                if(v.Value.OriginalItemId == curId.ToString() && v.Value.ExchangeItemId == targetId.ToString() && int.Parse(v.Value.MinRange)<= target-cur && int.Parse(v.Value.MaxRange)>= target - cur)
                {
                    tempRate = float.Parse(v.Value.ExchangeRate, System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            // Cost is the shortfall times the rate, rounded up: 700 at rate 0.013 is 9.1, so 10. A
            // zero rate or no shortfall gives 0.
            int temp= (int)System.Math.Ceiling((float)((target - cur) * tempRate));
            tarResNum = temp;
            diamondCostText.text = tarResNum.ToString();
            // These branches only hide objects, and nothing here shows them again.
            if(cur<=0)
            {
                coinCostObj.SetActive(false);
                btnText.gameObject.SetActive(false);
            }
            if (tarResNum <= 0)
            {
                diamondCostObj.SetActive(false);
                btnText.gameObject.SetActive(false);
            }

        }

        /// <summary>
        /// isFadeEnd blocks clicks while a fade is running. If the diamond check passes, OkCallBack
        /// is kept and runs after the fade. Otherwise NotEnoughCallBack runs once at once and
        /// OkCallBack is dropped.
        /// </summary>
        void OnClickOkBtn()
        {
            if (isFadeEnd)
            {
                if (GameDataManager.Instance.CheckDiamond(tarResNum))
                {
                    FadeOut();
                }
                else
                {
                    if (NotEnoughCallBack != null)
                    {
                        NotEnoughCallBack();
                        NotEnoughCallBack = null;
                    }
                    OkCallBack = null;
                    FadeOut();
                }
            }
        }

        /// <summary>
        /// Dropping OkCallBack before the fade means closing never runs the confirm action.
        /// </summary>
        void OnClickCloseBtn()
        {
            if (isFadeEnd)
            {
                OkCallBack = null;
                FadeOut();
            }
        }

        /// <summary>
        /// The panel is deleted before the callback runs, and OkCallBack is cleared afterward so it
        /// runs at most once.
        /// </summary>
        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.UpgradeCoinPanel);
            if (OkCallBack != null)
            {
                OkCallBack();
                OkCallBack = null;
            }
        }
    }
}
