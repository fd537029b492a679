/*
 * Shows one skin choice in a change-skin list and lets the player buy or apply it. The owning
 * ShopChangeSkin calls InitData with the skin's table id, the currently chosen id and itself.
 * InitData fills in the price, icon and stat tip, then picks one of three states that decide which
 * overlays show and which button sprite is used. Buying sends an unlock request and waits for the
 * server reply. Both a successful purchase and applying a skin end by asking the owner to rebuild
 * its items, so each item is initialised again.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Scene2D;
using LorroVo.Network.Proto;
using UDCore.UD;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.ChangeSkin
{
    public class SkinItem : MonoBehaviour
    {
        /// <summary>
        /// Owner panel, which supplies the button sprites and rebuilds the list. It is set only by
        /// InitData, so ChangeState and the click handlers need InitData to run first.
        /// </summary>
        ShopChangeSkin changeSkin;
        public GameObject stateDontPayGO;
        public GameObject stateChoisedGO;
        public Text tip;
        public Text price;
        public Image payTypeIcon;
        public Image icon;
        /// <summary>
        /// Currency item id and amount, parsed from BuildCost.
        /// </summary>
        int payType;
        int payNum;
        int objID;
        int currentChoisedID;
        int groupID;
        /// <summary>
        /// Set again on every InitData call, so a reused item never keeps the previous skin's
        /// value.
        /// </summary>
        bool isShowPayButton = true;
        public Button button;
        public Button buyButton;
        ObjSkineItemType type;
        void Start()
        {
            button.onClick.AddListener(ClickButton);
            buyButton.onClick.AddListener(ClickBuyButton);
        }
        public void InitData(int id,int choisedID,ShopChangeSkin com)
        {
            currentChoisedID = choisedID;
            changeSkin = com;
            Class_scene_objs_1 data = Class_scene_objs_1.Data[id];
            objID = id;
            string[] buildCosts = data.BuildCost.Split('_');
            // A cost such as "5_200" gives payType 5 and payNum 200, and the currency icon comes
            // from item 5. Any other shape, such as an empty cost, means no buy button is shown.
            if(buildCosts.Length == 2)//价钱
            {
                isShowPayButton = true;
                payType = int.Parse(buildCosts[0]);
                payNum = int.Parse(buildCosts[1]);
                payTypeIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data[payType.ToString()].Icon, PanelViewName.ShopChangeSkin, typeof(Sprite)) as Sprite;
                price.text = payNum.ToString();
            }
            else  
            {
                isShowPayButton = false;
            }
            //提示
            string desc = "";
            // An unmatched StatisticType leaves desc empty, so the tip shows nothing.
            switch (data.StatisticType)
            {
                case (int)ObjStatisticType.intimacy:
                    desc = LanguageManager.Instance.GetLanguageStr("StatisticTypeDesc1");
                    break;
                case (int)ObjStatisticType.gainspeed:
                    desc = LanguageManager.Instance.GetLanguageStr("StatisticTypeDesc2");

                    break;
                case (int)ObjStatisticType.lovespeed:
                    desc = LanguageManager.Instance.GetLanguageStr("StatisticTypeDesc3");

                    break;
                default:
                    break;
            }
            tip.text = string.Format(desc, data.StatisticPara.ToString());
            icon.sprite = PoolManager.Instance.Spawn(data.Icon, PanelViewName.ShopChangeSkin, typeof(Sprite)) as Sprite;
            type = ObjSkineItemType.choised;
            // The chosen id wins over ownership. A skin counts as paid when the player owns it or
            // when its SkinGroup equals its own id, so the base skin of a group never needs
            // buying.
            if (id == choisedID)
            {
                type = ObjSkineItemType.choised;
            }
            else if(GameDataManager.Instance.currentCSI.isHaveSkin(objID) || Class_scene_objs_1.Data[objID].SkinGroup == objID)
            {
                type = ObjSkineItemType.payed;
            }
            else
            {
                type = ObjSkineItemType.noPay;
            }
           
            ChangeState(type);
        }
        void ChangeState(ObjSkineItemType type)
        {
            switch (type)
            {
                case ObjSkineItemType.choised:
                    stateDontPayGO.SetActive(false);
                    stateChoisedGO.SetActive(true);
                    button.image.sprite = changeSkin.yellowButtomSpr;
                    break;
                case ObjSkineItemType.noPay:
                    // An unowned skin with no parseable cost shows neither overlay, so it can only
                    // be applied, not bought.
                    if (isShowPayButton)
                    {
                        stateDontPayGO.SetActive(true);
                    }
                    else
                    {
                        stateDontPayGO.SetActive(false);
                    }
                    stateChoisedGO.SetActive(false);
                    button.image.sprite = changeSkin.blueButtomSpr;
                    break;
                case ObjSkineItemType.payed:
                    stateDontPayGO.SetActive(false);
                    stateChoisedGO.SetActive(false);
                    button.image.sprite = changeSkin.blueButtomSpr;
                    break;
                default:
                    break;
            }
        }

        void ClickBuyButton()
        {
            // The callback is registered before the request is sent so that the reply is caught.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_ShopObjectSkinUnlock, OnS2CSkinUnlock);

            Data_C2S_ShopObjectSkinUnlock data = new Data_C2S_ShopObjectSkinUnlock();
            // The current scene name must be numeric text, since it is parsed as the shop id.
            data.shopId = int.Parse(GameDataManager.Instance.currentSceneName);
            data.skinId = objID;
            ServerManager.Instance.SendMessage(new Message_C2S_ShopObjectSkinUnlock(data));
        }
        void ClickButton()
        {
            // Unowned and owned skins are both applied on click. Clicking the chosen one does
            // nothing.
            switch (type)
            {
                case ObjSkineItemType.noPay:
                    ChangeSkine(objID);
                    break;
                case ObjSkineItemType.payed:
                    ChangeSkine(objID);
                    break;
                case ObjSkineItemType.choised:
                    break;
                default:
                    break;
            }
        }
        
        void OnS2CSkinUnlock(IData tmpdata)
        {
            // The handler unregisters at once, so it handles one reply per buy click.
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_ShopObjectSkinUnlock);
            Data_S2C_ShopObjectSkinUnlock data = tmpdata as Data_S2C_ShopObjectSkinUnlock;
            if (data.isSuccess)
            {
                UIManager.Instance.ShowMessageBox(false, false, LanguageManager.Instance.GetLanguageStr("Buy_Success"), null, null);
                // The skin is recorded locally and the list is rebuilt with the same chosen id, so
                // this item redraws as paid. Failures other than a resource shortage show no
                // message.
                GameDataManager.Instance.currentCSI.skinList.Add(data.skinId);
                changeSkin.InitItems(currentChoisedID);
            }
            else
            {
                if (data.errorCode == ErrorCode.ERROR_ITEM_NOT_ENOUGH)
                {
                    UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("tipsbox_nores"));
                }
            }
        }
       
        void ChangeSkine(int skinID)
        {
            // The scene object of the previously chosen skin is removed before the new prefab is
            // added. The list is then rebuilt with skinID as the chosen id, so this item becomes
            // the chosen one.
            SceneRoot.instance.objectRoot.DestoryObjOnScene(Class_scene_objs_1.Data[currentChoisedID].SceneObjID);
            SceneRoot.instance.objectRoot.AddPrefabToObjectRoot(skinID);
            changeSkin.InitItems(skinID);
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
