/*
 * Lets the player preview a skin for one shop scene object, confirm it with the server or back
 * out, and then returns to the shop interface. Start reads the picked object id from the shop data
 * and keeps it as choisedID, the skin in place when the panel opened. It then builds one SkinItem
 * per id in that object's skin group. InitItems records the previewed id in currentID. Confirm
 * registers a one-shot reply handler and sends the change; closing the panel, or a failed reply,
 * puts the choisedID object back in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.Scene2D;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.MainInter;
using Assets.Scripts.GameServer;
using MessageRegister = Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Content.ShopObjectChangeSkin;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.Event;
using Assets.Scripts.UI.Enum;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.ChangeSkin
{
    public class ShopChangeSkin : UI_Panel_Base
    {
        public Sprite blueButtomSpr;
        public Sprite yellowButtomSpr;
        private Button confirmButton;
        private Button closeButton;

        private Transform contentGroup;
        private ObjSkinGroupData ObjSkinGroupData;
        public GameObject skinItem;
        public int choisedID;//choise是小地图切换皮肤时候的起点
        /// <summary>
        /// The skin being previewed; while it equals choisedID the scene has not been changed.
        /// </summary>
        public int currentID;


        /// <summary>
        /// Runs once fade-out ends: clears the camera outline effect and frees this panel's pooled
        /// assets. It then reopens ShopInterFace, resetting its scene view and shop info once it is
        /// open, and removes this panel.
        /// </summary>
        public override void OnFadeOutEnd()
        {
            Scenen2DCamera.Instance.isOutLineEffect = false;
            TSingle<PoolManager>.Instance.DestroyPool(PanelViewName.ShopChangeSkin);

            UIManager.Instance.ShowUI(PanelViewName.ShopInterFace, delegate (UIOpenResult result)
            {
                ShopInterFace targetView = result.BaseView as ShopInterFace;
                targetView.OnBackSceneReSet();
                targetView.ReShowShopInfor();
            });
            UIManager.Instance.DelUI(PanelViewName.ShopChangeSkin);
        }


        void Awake()
        {
            // Single-touch input only while this panel exists; OnDestroy turns multitouch back on.
            Input.multiTouchEnabled = false;
            // 初始化_使用
            contentGroup = transform.Find("MainBox/Content");
            confirmButton = transform.Find("MainBox/ConfirmButton").GetComponent<Button>();
            closeButton = transform.Find("MainBox/CloseButton").GetComponent<Button>();

            confirmButton.onClick.AddListener(ClickConfirmButton);
            closeButton.onClick.AddListener(ClickCloseButton);
        }


        void Start()
        {
            choisedID = GameDataManager.Instance.GetDataShop.choisedChangeSkinObjID;
            currentID = choisedID;
            // The skin group comes from the table row of the starting id; if no group data is
            // found, no items are built.
            ObjSkinGroupData = TSingle<PoolGameData>.Instance.GetOSGData(Class_scene_objs_1.Data[choisedID].SkinGroup);
            if (ObjSkinGroupData != null)
            {
                InitItems(choisedID);
            }
        }

        /// <summary>
        /// Every call clears the content list and rebuilds it, passing nowID to each item so it
        /// knows the current selection, along with this panel.
        /// </summary>
        public void InitItems(int nowID)
        {
            currentID = nowID;
            UtilUI.ClearChild(contentGroup);
            foreach (int i in ObjSkinGroupData.groups)
            {
                GameObject tempItem = Instantiate(skinItem, contentGroup, true);
                tempItem.name = i.ToString();
                tempItem.GetComponent<SkinItem>().InitData(i, nowID, this);
            }
        }

        private void OnS2CChangeSkine(IData tmpdata)
        {
            // The handler removes itself on the first reply, so each confirm handles one reply.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_ShopObjectChangeSkin);
            Data_S2C_ShopObjectChangeSkin S2cdata = tmpdata as Data_S2C_ShopObjectChangeSkin;
            // Only a failed reply changes anything, reverting the scene to the starting skin; on
            // success the previewed object stays.
            if (!S2cdata.isSuccess)
            {
                BackChangeSkine();
            }
        }

        private void ClickConfirmButton()
        {
            if (isFadeEnd)
            {
                // Registered before the send so the reply has a handler when it arrives.
                TSingle<ServerManager>.Instance.RegisterCallBack(MessageRegister.EnumMessageID.S2C_ShopObjectChangeSkin, OnS2CChangeSkine);
                Data_C2S_ShopObjectChangeSkin tmpdata = new Data_C2S_ShopObjectChangeSkin();
                // The scene name must be numeric, or int.Parse throws.
                tmpdata.shopId = int.Parse(GameDataManager.Instance.currentSceneName);
                tmpdata.objectId = Class_scene_objs_1.Data[currentID].SkinGroup; //用对应物体更改状态
                tmpdata.skinId = currentID;
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_ShopObjectChangeSkin(tmpdata));
                // Runs straight after sending, without waiting for the server reply.
                CheckStory();
            }
        }

        private void ClickCloseButton()
        {
            if (isFadeEnd)
            {
                BackChangeSkine();
                CheckStory();
            }
        }

        /// <summary>
        /// If a BuyFinish story exists for the current shop and CheckLeftBuildNoBuy returns false,
        /// the story plays and the panel fades out from its first callback. Otherwise rookie steps
        /// are checked and the panel fades out at once.
        /// </summary>
        private void CheckStory()
        {
            if (TSingle<StoryManager>.Instance.CheckStory(EnumStoryTriggerType.BuyFinish, GameDataManager.Instance.GetDataPlayer.currentShop.ToString()) && !GameDataManager.Instance.GetDataShop.CheckLeftBuildNoBuy())
            {
                TSingle<StoryManager>.Instance.TriggerStory(EnumStoryTriggerType.BuyFinish, GameDataManager.Instance.GetDataPlayer.currentShop.ToString(),
                    delegate (DataStoryTrigger value)
                    {
                        FadeOut();
                    },
                    delegate ()
                    {
                    },
                    delegate ()
                    {
                    });
            }
            else
            {
                CheckRooike();
                FadeOut();
            }
        }

        /// <summary>
        /// Advances a rookie guide step only for scene names "99" and "1"; other scenes do nothing.
        /// </summary>
        private void CheckRooike()
        {
            //商店1换肤引导
            if (GameDataManager.Instance.currentSceneName == "99")
            {
                // 换肤
                TSingle<RookieManager>.Instance.CheckRookieStep(99997, 2);
            }
            //商店1换街道引导
            else if (GameDataManager.Instance.currentSceneName == "1")
            {
                TSingle<RookieManager>.Instance.CheckRookieStep(99996, 2);
            }
        }

        /// <summary>
        /// If the preview never left the starting skin there is nothing to undo. Otherwise the
        /// previewed object is removed by its SceneObjID and the choisedID prefab is added back.
        /// </summary>
        private void BackChangeSkine()
        {
            //把场景还原成出队的时候的那个skin
            if (currentID == choisedID)
            {
                return;
            }
            SceneRoot.instance.objectRoot.DestoryObjOnScene(Class_scene_objs_1.Data[currentID].SceneObjID);
            SceneRoot.instance.objectRoot.AddPrefabToObjectRoot(choisedID, true);
        }

        // Update is called once per frame
        void Update()
        {

        }

        private void OnDestroy()
        {
            Input.multiTouchEnabled = true;
        }
    }
}
