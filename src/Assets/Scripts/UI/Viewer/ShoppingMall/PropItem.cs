/*
 * Drives a single prop tile in the mall's item tab. It fills icons, price and localized texts from
 * a GoodGroup and shows how many of that good the player already owns. Clicking the buy button
 * hands the group to ItemView.ChoiseProp while holding the panel's shared isFadeInEnd lock. The
 * completion callback releases the lock and refreshes the owned count. InitPropItem must run after
 * Awake, because it writes to components that Awake looks up by child path.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;
using DG.Tweening;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class PropItem : MonoBehaviour
    {
        public Color32 textColor;
        public Color32 hasColor;
        public Color32 unHasColor;
        public ItemView itemView;
        
        int itemType;
        int payTtype;
        int payPrice;
        int goodId;
        Image payIcon;
        Image GoodImg;
        Text payNumText;
        Text numPerGroupText;
        Text synopsisText;
        Text desText;
        Button button;
        Text itemNumText; //仓库里已有道具；
        GoodGroup goodGroup;

        [HideInInspector]
        public ShoppingMallPanel parentUI;

        void Awake()
        {
            //道具
            GoodImg = this.transform.Find("Prop").GetComponent<Image>();
            button = this.transform.Find("Tip").GetComponent<Button>();                               //购买钮        
            payIcon = this.transform.Find("Tip/Icon").GetComponent<Image>();                          //钻石图片
            payNumText = this.transform.Find("Tip/Num").GetComponent<Text>();                         //钻石数目
            numPerGroupText = this.transform.Find("Prop/tip/Text").GetComponent<Text>();              //右下角数目
            synopsisText = this.transform.Find("Synopsis").GetComponent<Text>();                      //简述
            desText = this.transform.Find("Des").GetComponent<Text>();                                //详述
            itemNumText = this.transform.Find("Prop/has/hasText").GetComponent<Text>();               //已有道具
            button.onClick.AddListener(ClickButton);
        }

        // Use this for initialization
        void Start()
        {

        }

        public void InitPropItem(GoodGroup mGGp)
        {
            goodGroup = mGGp;
            itemType = mGGp.id;
            payTtype = mGGp.priceType;
            payPrice = mGGp.pricePerGroup;
            goodId = mGGp.goodID;

            // The price type doubles as an item ID, looked up as a string key in the item table
            // for the currency icon. Sprites are spawned under the ShoppingMall pool name, the
            // same name ShoppingMallPanel passes to DestroyPool on close.
            payIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data[payTtype.ToString()].Icon, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
            GoodImg.sprite = PoolManager.Instance.Spawn(mGGp.iconStr, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
            payNumText.text = payPrice.ToString();
            // Both texts are localization keys read from the recharge-item table using the group's
            // id.
            synopsisText.text = LanguageManager.Instance.GetLanguageStr(Class_rechargeitem.Data[mGGp.id].Notice);
            desText.text = LanguageManager.Instance.GetLanguageStr(Class_rechargeitem.Data[mGGp.id].ItemIntroduction);
            numPerGroupText.text = "X " + mGGp.numPerGroup.ToString();
            Reset();
        }

        public void Reset()
        {
            int m = GameDataManager.Instance.GetDataItem.GetItemCount(goodId);
            // Example: owning 0 colours the number with unHasColor, and owning 3 uses hasColor;
            // the Text_Owned label always uses textColor. ToHtmlStringRGBA returns hex without
            // '#', hence the prefix in each rich-text tag.
            Color32 r = (m > 0) ? hasColor : unHasColor;
            //已拥有0超红，大于0为正常
            itemNumText.text = "<color=#" + ColorUtility.ToHtmlStringRGBA(textColor) + ">" + LanguageManager.Instance.GetLanguageStr("Text_Owned") + "</color> <color=#" + ColorUtility.ToHtmlStringRGBA(r) + ">" + m.ToString() + "</color>";
        }

        void ClickButton()
        {
            if (parentUI.isFadeInEnd)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                // Taking the lock here blocks tab switching, closing and other tile clicks until
                // ChoiseProp calls back. The callback then reopens input and refreshes the owned
                // count, which the purchase may have changed.
                parentUI.isFadeInEnd = false;
                itemView.ChoiseProp(goodGroup, this.button.transform, () =>
                {
                    parentUI.isFadeInEnd = true;
                    Reset();
                });
            }
        }
        // Update is called once per frame
        void Update()
        {

        }
    }//Class_end
}
