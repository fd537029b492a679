/*
 * Asks the player to confirm spending one item to get another. ShowCostBox writes the price and
 * reward texts, colouring the price by whether the bag holds enough of the cost item, loads both
 * icons from the pool, and rebinds the two buttons to closures over its arguments. Confirm checks
 * the count again, deducts the cost and runs the caller's callback, or shows a shortage tip. Both
 * buttons then fade the panel out, and OnFadeOutEnd removes it through UIManager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 花费钻石窗口
    /// </summary>
    public class CostCoinPanel : UI_Panel_Base
    {
        /// <summary>
        ///确认按钮
        /// </summary>
        public Button sureBtn;

        /// <summary>
        /// 取消按钮
        /// </summary>
        public Button cancelBtn;

        /// <summary>
        /// 消费文字
        /// </summary>
        public  Text  messageText;

        /// <summary>
        /// 获得文字
        /// </summary>
        public Text  nameMessageText;

        /// <summary>
        /// 花费图标
        /// </summary>
        public Image costIcon;

        /// <summary>
        /// 获得图标
        /// </summary>
        public Image getIcon;

        /// <summary>
        /// 花费ID
        /// </summary>
        public int costItemId;

        public Text confirmBtnText;
        public Text cancelBtntText;

        public override Enum.EnumUILayer Layer
        {
            get
            {
                return Assets.Scripts.UI.Enum.EnumUILayer.Tip;
            }
        }

        /// <summary>
        /// Button labels are localised once, when the panel object wakes.
        /// </summary>
        private  void Awake()
        {
            SetTextLanguage();
        }
        
        public void SetTextLanguage()
        {
            confirmBtnText.text = LanguageManager.Instance.GetLanguageStr("common_confirm");
            cancelBtntText.text = LanguageManager.Instance.GetLanguageStr("common_cancel");
        }

        private Sprite LoadSprIcon(string iconName)
        {
            // The sprite comes from the PoolManager under "mainup" and is cast with as, so a
            // non-Sprite result becomes null.
            Sprite item = PoolManager.Instance.Spawn(iconName, "mainup", typeof(Sprite), false) as Sprite;
            return item;
        }

        /// <summary>
        /// 花费购买
        /// </summary> 
        public void ShowCostBox(int cost, int costId, int getnum, int getId, Action confirmCallBack, Action cancelCallBack)
        {
            //花费物品是否足够
            var numtext = GameDataManager.Instance.ExUserData.Bag.GetNumByID(costId) >= cost ? "0096FF" : "FB5EA0FF";    
            // The cost is wrapped in a rich-text colour tag: one colour when the bag count is at
            // least cost, another when it is short.
            messageText.text = string.Format(LanguageManager.Instance.GetLanguageStr("item_buy_diamond"), "<color=#" + numtext + ">" + cost.ToString() + "</color>");
            nameMessageText.text = string.Format(LanguageManager.Instance.GetLanguageStr("item_buy_num"), getnum.ToString());
            // An icon is replaced only when its id is a key in Class_item.Data; otherwise the
            // image keeps its current sprite.
            if (Class_item.Data.ContainsKey(costId.ToString()))
            {
                costIcon.sprite = LoadSprIcon(Class_item.Data[costId.ToString()].Icon);
            }

            if (Class_item.Data.ContainsKey(getId.ToString()))
            {
                getIcon.sprite = LoadSprIcon(Class_item.Data[getId.ToString()].Icon);
            }

            UnityEngine.Events.UnityAction confirmCallBackAction = delegate ()
            {
                // The count is read again at click time, through GetDataItem rather than the Bag
                // used for the colour. If it is enough, the bag is set to its count minus cost
                // (120 held, cost 50 leaves 70) before confirmCallBack runs.
                if (GameDataManager.Instance.GetDataItem.GetItemCount(costId) >= cost)
                {
                    //先消耗物品 
                    //花钻石购买
                    GameDataManager.Instance.ExUserData.Bag.UpdateNum(costId, GameDataManager.Instance.ExUserData.Bag.GetNumByID(costId) - cost);
                    //执行购买回调
                    confirmCallBack?.Invoke();
                }
                else
                {
                    TSingle<TipManager>.Instance.Show(LanguageManager.Instance.GetLanguageStr("tipsbox_nores"), null);
                }

                // Runs in both branches, so a shortage also closes the box.
                FadeOut();
            };

            UnityEngine.Events.UnityAction cancelCallBackAction = delegate ()
            {
                // The caller's cancel callback runs before the fade starts.
                cancelCallBack?.Invoke();   //执行取消回调
                FadeOut();
            };

            // Old listeners are cleared first, so that showing the box again does not also fire
            // closures bound to an earlier call's cost and callbacks.
            sureBtn.onClick.RemoveAllListeners();
            sureBtn.onClick.AddListener(confirmCallBackAction);
            cancelBtn.onClick.RemoveAllListeners();
            cancelBtn.onClick.AddListener(cancelCallBackAction);

        }

        public override void OnFadeOutEnd()
        {
            // Runs after either button's fade-out finishes and deletes the panel.
            UIManager.Instance.DelUI(PanelViewName.CostCoinPanel);
        }
    }
}
