/*
 * Confirmation dialog for unlocking the current scene's shop. Awake caches the scene data and
 * wires the buttons, and Start localizes the texts and builds one cost row per positive cost.
 * Confirm registers a callback for S2C_UpgradeScene, sends the upgrade request and locks cancel.
 * The reply unregisters that callback; on success it reloads scene objects, clears the upgrade tip
 * point and either plays a story or reopens the shop interface, fading out this panel. Cancel is
 * re-enabled after every reply, and the fade-out end destroys the panel's pool and deletes the
 * panel.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.UpgradeScene;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Scene2D;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.TipPoint;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class ShopUnLockSpacePanel : UI_Panel_Base
    {
        public Transform contant;
        /// <summary>
        /// Template cloned under contant for each cost row.
        /// </summary>
        public GameObject item;
        public Button sureBtn;
        public Button cancelBtn;
        public Text tip;

        /// <summary>
        /// Looked up once in Awake by the scene name current at that moment.
        /// </summary>
        ObjAnalysisDataScene2D currentSceneData;
        public override void OnFadeOutEnd()
        {
            // The pool named after this panel is destroyed before the UI itself is deleted.
            PoolManager.Instance.DestroyPool(PanelViewName.ShopUnLockSpacePanel);
            UIManager.Instance.DelUI(PanelViewName.ShopUnLockSpacePanel);
        }

        private void Awake()
        {
            currentSceneData = GameDataManager.Instance.GetAnalysisDataForSceneName(GameDataManager.Instance.currentSceneName);
            sureBtn.onClick.AddListener(ClickSureButton);
            cancelBtn.onClick.AddListener(ClickCanceButton);
            // Reset here because ClickSureButton disables cancel until the server replies.
            cancelBtn.interactable = true;
        }

        private void Start()
        {
            SetTextLanguage();
            UpdateShopBuildPayInfo(GameDataManager.Instance.currentSceneLev);
        }

        /// <summary>
        /// 商店开启显示消耗
        /// </summary>
        private void UpdateShopBuildPayInfo(int lev)
        {
            // Levels above 3 get no rows; any lower lev indexes dicShopBuild directly.
            if (lev > 3)
            {
                return;//最大等级不显示
            }
            // A row is added only for a positive cost, and Cost1 is shown as chocolate and Cost2
            // as diamond. For example, Cost1 500 with Cost2 0 yields a single chocolate row of
            // 500.
            if (currentSceneData.dicShopBuild[lev].Cost1.Value > 0)
            {
                // Instantiated under contant with worldPositionStays set to true.
                GameObject cur = GameObject.Instantiate(item, contant, true);
                PayItem payItem = cur.GetComponent<PayItem>();
                payItem.InitItem((int)UI.Data.EnumBuildType.AWARD_CHOCOLATE, currentSceneData.dicShopBuild[lev].Cost1.Value);
            }
            if (currentSceneData.dicShopBuild[lev].Cost2.Value > 0)
            {
                GameObject cur = GameObject.Instantiate(item, contant, true);
                PayItem payItem = cur.GetComponent<PayItem>();
                payItem.InitItem((int)UI.Data.EnumBuildType.AWARD_DIAMOND, currentSceneData.dicShopBuild[lev].Cost2.Value);
            }
        }

        public void SetTextLanguage()
        {
            tip.text = LanguageManager.Instance.GetLanguageStr("shop_unlock_confirm");
            sureBtn.GetComponentInChildren<Text>().text = LanguageManager.Instance.GetLanguageStr("common_confirm");
            cancelBtn.GetComponentInChildren<Text>().text = LanguageManager.Instance.GetLanguageStr("common_cancel");
        }

        /// <summary>
        /// 购买商店
        /// </summary>
        private void ClickSureButton()
        {
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // Registered before sending, so the reply cannot arrive with no handler;
            // OnUpgradeScene unregisters it.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_UpgradeScene, OnUpgradeScene);
            Data_C2S_UpgradeScene data = new Data_C2S_UpgradeScene();
            data.sceneName = GameDataManager.Instance.currentSceneName;
            // Sends the level before the upgrade, as currently held in GameDataManager.
            data.currentLev = GameDataManager.Instance.currentSceneLev;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_UpgradeScene(data));
            cancelBtn.interactable = false;
        }

        private void OnUpgradeScene(IData data)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_UpgradeScene);
            // The reply must be a Data_S2C_UpgradeScene for this cast to yield a usable value.
            if ((data as Data_S2C_UpgradeScene).isSuccess)
            {
                FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_shop_areaunlock);
                SceneRoot.instance.pathRoot.CleanUseObj();
                SceneRoot.instance.objectRoot.ReLoadObjs();
                GameDataManager.Instance.GetDataShop.UnconditionalSuccess = true;
                TipPointManager.Instance.TryReMoveTypeContant("TipPointUpBuild",GameDataManager.Instance.currentSceneName);
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.TipPointUpBuild, true));
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_purchasesuccess"), tip.transform);
                // The story key is the scene name and level read after the reply; for example,
                // scene "A" at level 2 gives "A_2".
                if (TSingle<StoryManager>.Instance.CheckStory(EnumStoryTriggerType.ShopUpLev, GameDataManager.Instance.currentSceneName + "_" + GameDataManager.Instance.currentSceneLev))
                {
                    // With a story, the panel fades out first and the shop interface opens in the
                    // story's first callback; the other two callbacks do nothing.
                    if (isFadeEnd)
                    {
                        FadeOut();
                    }
                    TSingle<StoryManager>.Instance.TriggerStory(EnumStoryTriggerType.ShopUpLev, GameDataManager.Instance.currentSceneName + "_" + GameDataManager.Instance.currentSceneLev, (value) =>
                    {
                        ShowShopInterFace();
                    }, () => { }, () => { });
                }
                else
                {
                    // Without a story, the shop interface is shown first and then this panel fades
                    // out.
                    ShowShopInterFace();
                    if (isFadeEnd)
                    {
                        FadeOut();
                    }
                }
            }
            else
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_upgradefailed"), tip.transform);
            }
            // Runs after both success and failure.
            cancelBtn.interactable = true;
        }

        /// <summary>
        /// Creates the shop interface if none exists; otherwise it reactivates the existing one.
        /// Init runs on both paths.
        /// </summary>
        public void ShowShopInterFace()
        {
            if (UIManager.Instance.GetUI(PanelViewName.ShopInterFace) == null)
            {
                UIManager.Instance.ShowUI(PanelViewName.ShopInterFace, (result) =>
                {
                    ShopInterFace shopInterFace = result.BaseView as ShopInterFace;
                    shopInterFace.Init();
                });
            }
            else
            {
                UIManager.Instance.GetUI(PanelViewName.ShopInterFace).gameObject.SetActive(true);
                (UIManager.Instance.GetUI(PanelViewName.ShopInterFace) as ShopInterFace).Init();
            }
        }

        private void ClickCanceButton()
        {
            // Clicks are ignored unless the panel has finished fading in.
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        private void Update()
        {

        }
    }

}
