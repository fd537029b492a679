/*
 * Fills a panel that compares a shop scene's current level with the next one and sends the upgrade
 * request. Awake binds the child widgets and the two button listeners. Start runs Init once, which
 * writes the current-level values into the left texts and the next-level values into the right
 * texts; resource rows instead pair held counts with costs. A click registers a one-shot server
 * callback and then sends the scene name and level. On success it refreshes the owning panel and
 * the scene, removes the building panel and fades in the shop interface.
 */
using Assets.Scripts.Event;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Scene2DBuilding
{
    public class S2DBUpgrade : MonoBehaviour
    {
        /// <summary>
        /// Owning panel. It supplies the level table through GetCurrentOADS and is refreshed after
        /// a successful upgrade, so it must be assigned before Start runs.
        /// </summary>
        public Scene2DBuildingPanel S2DBV;

        /// <summary>
        /// Gold and seat rows pair the current level (left) with the next level (right). Nail and
        /// brick rows pair the amount held (left) with the cost (right).
        /// </summary>
        private Text goldTipLeft;

        private Text goldTipRight;

        private Text seatTipLeft;

        private Text seatTipRight;

        private Text nailTipLeft;

        private Text nailTipRight;

        private Text brickTipLeft;

        private Text brickTipRight;

        private Button upgradeButton;

        /// <summary>
        /// Background button that covers the panel; a click only hides the panel.
        /// </summary>
        private Button Mask;

        public S2DBLevTip levTipLeft;

        public S2DBLevTip levTipRight;

        /// <summary>
        /// Every child is found by a fixed path. A renamed child makes Find return null, and the
        /// GetComponent call then throws. Listeners are added only here, so each is bound once per
        /// instance.
        /// </summary>
        private void Awake()
        {
            upgradeButton = transform.Find("UpgradeButton").GetComponent<Button>();
            upgradeButton.onClick.AddListener(ClickUpgrade);

            goldTipLeft = transform.Find("GoldTip/LeftNum").GetComponent<Text>();
            goldTipRight = transform.Find("GoldTip/RightNum").GetComponent<Text>();

            seatTipLeft = transform.Find("SeatTip/LeftNum").GetComponent<Text>();
            seatTipRight = transform.Find("SeatTip/RightNum").GetComponent<Text>();

            nailTipLeft = transform.Find("NailTip/LeftNum").GetComponent<Text>();
            nailTipRight = transform.Find("NailTip/RightNum").GetComponent<Text>();

            brickTipLeft = transform.Find("BrickTip/LeftNum").GetComponent<Text>();
            brickTipRight = transform.Find("BrickTip/RightNum").GetComponent<Text>();

            Mask = transform.Find("Mask").GetComponent<Button>();

            Mask.onClick.AddListener(ClickBKButton);
        }

        // Use this for initialization
        void Start()
        {
            // Start runs only on the first activation, so the values shown are not refreshed when
            // the panel is hidden and shown again with SetActive.
            Init();
        }

        /// <summary>
        /// 点击背景
        /// </summary>
        private void ClickBKButton()
        {
            gameObject.SetActive(false);
        }

        private void ClickUpgrade()
        {
            // The callback is registered before the send so that a reply cannot arrive with no
            // handler. OnUpgradeScene removes it again.
            UDCore.UD.Single.TSingle<Assets.Scripts.GameServer.ServerManager>.Instance.RegisterCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpgradeScene, OnUpgradeScene);

            Assets.Scripts.GameServer.Content.UpgradeScene.Data_C2S_UpgradeScene data = new Assets.Scripts.GameServer.Content.UpgradeScene.Data_C2S_UpgradeScene();
            data.sceneName = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneName;
            // The request carries the level the client holds now, not the target level.
            data.currentLev = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev;

            UDCore.UD.Single.TSingle<Assets.Scripts.GameServer.ServerManager>.Instance.SendMessage(new Assets.Scripts.GameServer.Content.UpgradeScene.Message_C2S_UpgradeScene(data));
        }

        private void OnUpgradeScene(Assets.Scripts.GameServer.Interface.IData data)
        {
            // Unregistering first keeps the handler to one call per request.
            UDCore.UD.Single.TSingle<Assets.Scripts.GameServer.ServerManager>.Instance.UnRegisterCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpgradeScene);

            if ((data as Assets.Scripts.GameServer.Content.UpgradeScene.Data_S2C_UpgradeScene).isSuccess)
            {
                S2DBV.UpdateShowInfo();

                // The path root's in-use objects are cleared, then the object root reloads, so the
                // scene is rebuilt for the new level.
                Scene2D.SceneRoot.instance.pathRoot.CleanUseObj();

                Scene2D.SceneRoot.instance.objectRoot.ReLoadObjs();

                UIManager.Instance.ShowRollWord(UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("msg_purchasesuccess"), upgradeButton.transform);

                // The building panel is closed and the shop interface is faded back in, so the
                // player returns to the shop view.
                UIManager.Instance.DelUI(PanelViewName.Scene2DBuildPanel);

                (UIManager.Instance.GetUI(PanelViewName.ShopInterFace) as Viewer.MainInter.ShopInterFace).FadeIn();
            }
            else
            {
                // On failure the panels stay open, and a localized message rolls from the upgrade
                // button.
                UIManager.Instance.ShowRollWord(UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("msg_upgradefailed"), upgradeButton.transform);
            }
        }

        private void Init()
        {
            // At level 3 or above, Init returns before any table lookup, including the lev + 1
            // entries, and the texts keep their prefab contents.
            if (UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev >= 3)
            {
                return;
            }
            UpdateGoldTip();
            UpdateSateTip();
            UpdateCost1();
            UpdateCost2();
            UpdateLevTip();
        }

        private void UpdateLevTip()
        {
            // Shows the current level on the left and the next level on the right; at level 2 they
            // read 2 and 3.
            levTipLeft.SetLev(UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev);
            levTipRight.SetLev(UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev + 1);
        }

        private void UpdateGoldTip()
        {
            // At level 1 the left text shows dicShopBuild[1].Output and the right text shows
            // dicShopBuild[2].Output.
            goldTipLeft.text = S2DBV.GetCurrentOADS().dicShopBuild[UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev].Output.ToString();
            goldTipRight.text = S2DBV.GetCurrentOADS().dicShopBuild[UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev + 1].Output.ToString();
        }

        private void UpdateSateTip()
        {
            // Seat counts come from ObjNum, using the same current and next level keys as the gold
            // row.
            seatTipLeft.text = S2DBV.GetCurrentOADS().dicShopBuild[UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev].ObjNum.ToString();
            seatTipRight.text = S2DBV.GetCurrentOADS().dicShopBuild[UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev + 1].ObjNum.ToString();
        }

        /// <summary>
        /// Left is the nails the player holds. Right is Cost1's count from the current level's entry, not
        /// the next level's. For example, at level 2 it shows held nails against
        /// dicShopBuild[2].Cost1.
        /// </summary>
        private void UpdateCost1()
        {
            nailTipLeft.text = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.GetDataItem.GetNailNum().ToString();
            nailTipRight.text = S2DBV.GetCurrentOADS().dicShopBuild[UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev].Cost1.Value.ToString();
        }

        private void UpdateCost2()
        {
            // Like UpdateCost1, this pairs held bricks with Cost2 from the current level's entry.
            brickTipLeft.text = UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.GetDataItem.GetBrickNum().ToString();
            brickTipRight.text = S2DBV.GetCurrentOADS().dicShopBuild[UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameDataManager>.Instance.currentSceneLev].Cost2.Value.ToString();
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
