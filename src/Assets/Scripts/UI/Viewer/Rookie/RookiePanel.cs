/*
 * Drives the tutorial overlay. On Start it subscribes GetRookieStep to RookieManager.CarryNextStep
 * and takes the first queued step. Each step removes the head of RookieStep and shows one
 * presentation view chosen by RookiePanelType. After the step's wait it activates and initializes
 * one ClickTypeBase object chosen by ClickType. A click reaches ClickRes, which tears down the
 * current click type and either asks RookieManager for the next step or, when the queue is empty,
 * reports the guide finished to the server and removes the panel.
 */
using Assets.Plugins.Common;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GuideInfoUpdate;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.Viewer.DungeonMap;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class RookiePanel : UIBase
    {

        /// <summary>
        /// The step currently shown; GetRookieStep sets it, and the coroutine, the click handlers
        /// and OnDestroy read it.
        /// </summary>
        private Class_rookie rookieData;
        public GameObject BlackMaskHole;
        public GameObject TransparentMaskHole;
        public GameObject TransparentMaskHoleDoubleClick;
        public GameObject TransparentTip;
        public GameObject TransBtnAllScreen;
        public GameObject BlackHoleAllScreenButton;
        public GameObject BlackPointButton;
        public GameObject WaitForSecond;
        public GameObject uiRookiTip;
        public GameObject uiRookiTexture;
        /// <summary>
        /// 半身像引导进来动画
        /// </summary>
        public GameObject uiRookiHalfRole;
        /// <summary>
        ///  全身像引导进来动画
        /// </summary>
        public GameObject uiRookiRole;
        Canvas canvas;
        public GameObject mask;

        public GameObject rookiRoleType2;
        public Text rookiRoleType2_Dialogue;
        public Text rookiRoleType2_Name;
        public Image rookiRoleType2_Image;

        public AnimationClip roleType2In;
        public AnimationClip roleType2Out;

        /// <summary>
        /// The id of the current step; FinishCurrentRookie and ClickResStart pass it to int.Parse,
        /// so it must be numeric by then.
        /// </summary>
        public string rookieId;

        public override EnumUILayer Layer => EnumUILayer.Rookie;
        void Awake()
        {
        }
        /// <summary>
        /// Hides or shows the whole overlay by toggling the parent Canvas, without touching the
        /// panel's step state.
        /// </summary>
        public void SetPanelMove(bool isMove)
        {
            Debug.Log("isMove:" + isMove);
            if (isMove)
            {
                transform.parent.GetComponent<Canvas>().enabled = false;

            }
            else
            {
                transform.parent.GetComponent<Canvas>().enabled = true;
            }
        }

        private void CheckOtherPanel()
        {
            UIBase uiLev = UIManager.Instance.GetUI(PanelViewName.LevUpPanel);
            UIBase uiGet = UIManager.Instance.GetUI(PanelViewName.GetRewardPanel);
            // If a level-up or reward panel is open at start, the overlay starts hidden, and
            // nothing in this class turns it back on.
            if (uiLev != null || uiGet != null)
            {
                transform.parent.GetComponent<Canvas>().enabled = false;
            }
        }

        void Start()
        {
            // As the first sibling, the panel is drawn before its siblings, which places it
            // beneath them.
            transform.SetAsFirstSibling();
            SetPanelMove(false);
            CheckOtherPanel();
            // Subscribing before the first step lets later ExcuteCarryNextStep calls reach
            // GetRookieStep; OnDestroy removes the handler.
            TSingleBehaviour<RookieManager>.Instance.CarryNextStep += GetRookieStep;
            GetRookieStep();

        }

        public void ClickTestButton()
        {

            Debug.Log("ClickButton");
        }


        public void GetRookieStep()
        {
            // Dungeon map control is turned off even when the queue is empty; ClickResStart and
            // OnDestroy turn it back on.
            SetDungeonMapCtr(false);
            if (TSingleBehaviour<RookieManager>.Instance.RookieStep.Count > 0)
            {
                rookieData = TSingleBehaviour<RookieManager>.Instance.RookieStep[0];
                rookieId = rookieData.RookieId;
                // Steps are taken from the front, so Count is the number still to come after this
                // one, and ClickResStart ends the guide when it reaches 0.
                TSingleBehaviour<RookieManager>.Instance.RookieStep.RemoveAt(0);

                // The mask stays up until SetFx hides it, either from SpecialSet 2 or from the
                // delayed call in SetClickType.
                mask.SetActive(true);
                SetPanelActive(rookieData.RookiePanelType);

                // Type 0 hides all four views in SetPanelActive and initializes none of them here.
                switch (rookieData.RookiePanelType)
                {
                    case 1: //出现动画
                        uiRookiHalfRole.GetComponent<UIRookiHalfRole>().InitData(rookieData);
                        break;
                    case 2: //直接出现，占半边
                        uiRookiTip.GetComponent<UIRookiTip>().InitData(rookieData);

                        break;
                    case 3: //出现动画
                        uiRookiRole.GetComponent<UIRookiRole>().InitData(rookieData);
                        break;
                    case 4://替代文字
                        uiRookiTexture.GetComponent<UIRookiTexture>().InitData(rookieData);
                        break;


                }
                // The click type is set later so that the presentation view appears first.
                StartCoroutine(WaitToSetClickType());

            }
        }

        IEnumerator WaitToSetClickType()
        {



            if (rookieData.WaitTime > 0)
            {
                // This is a realtime wait, so it still elapses while Time.timeScale is 0.
                yield return new WaitForSecondsRealtime(rookieData.WaitTime);
            }
            else
            {
                // With no wait time, the click type is set at the end of the current frame.
                yield return new WaitForEndOfFrame();
            }
            SetClickType();
        }
        /// <summary>
        /// 设置界面显示和类型
        /// </summary>
        /// <param name="type"></param>
        void SetPanelActive(int type)
        {
            // Types 1–4 leave exactly one view active; any value other than 0–4 leaves the views
            // unchanged.
            switch (type)
            {
                default:
                    break;

                case 0:
                    uiRookiHalfRole.SetActive(false);
                    uiRookiTip.SetActive(false);
                    uiRookiRole.SetActive(false);
                    uiRookiTexture.SetActive(false);
                    break;
                case 1:
                    uiRookiHalfRole.SetActive(true);
                    uiRookiTip.SetActive(false);
                    uiRookiRole.SetActive(false);
                    uiRookiTexture.SetActive(false);
                    break;
                case 2:
                    uiRookiHalfRole.SetActive(false);
                    uiRookiTip.SetActive(true);
                    uiRookiRole.SetActive(false);
                    uiRookiTexture.SetActive(false);
                    break;
                case 3:
                    uiRookiHalfRole.SetActive(false);
                    uiRookiTip.SetActive(false);
                    uiRookiRole.SetActive(true);
                    uiRookiTexture.SetActive(false);
                    break;
                case 4:
                    uiRookiHalfRole.SetActive(false);
                    uiRookiTip.SetActive(false);
                    uiRookiRole.SetActive(false);
                    uiRookiTexture.SetActive(true);
                    break;
            }
        }

        void SetClickTypeActive(int type)
        {
            // This only activates objects; the previous click object is hidden by its own
            // RemoveDel, or by ClickRes in the case of BlackMaskHole.
            switch (type)
            {
                default:
                    break;
                case 1:
                    btnAllSreen.gameObject.SetActive(true);
                    break;
                case 2:
                    BlackHoleAllScreenButton.SetActive(true);
                    break;
                case 3:
                    BlackMaskHole.SetActive(true);
                    break;
                case 4:

                    TransparentMaskHole.SetActive(true);

                    break;
                case 5:
                    TransparentTip.SetActive(true);

                    break;
                case 6:
                    BlackPointButton.SetActive(true);

                    break;
                case 7:

                    WaitForSecond.SetActive(true);
                    break;
                case 8:

                    TransBtnAllScreen.SetActive(true);
                    break;
                case 9:

                    TransparentMaskHoleDoubleClick.SetActive(true);
                    break;

            }

        }


        /// <summary>
        /// 设置点击类型
        /// </summary>
        private void SetClickType()
        {
            SetClickTypeActive(rookieData.ClickType);

            // ClickType must be 1–9, or no component is selected and currentClickType keeps its
            // previous value, which is null after ClickRes.
            switch (rookieData.ClickType)
            {

                case 1:
                    currentClickType = btnAllSreen.GetComponent<BtnAllScreen>();
                    break;
                case 2:
                    currentClickType = BlackHoleAllScreenButton.GetComponent<BlackHoleAllScreenButton>();
                    break;
                case 3:
                    currentClickType = BlackMaskHole.GetComponent<BlackMaskHole>();
                    break;
                case 4:
                    currentClickType = TransparentMaskHole.GetComponent<TransparentMaskHole>();
                    break;
                case 5:
                    currentClickType = TransparentTip.GetComponent<TransparentTip>();
                    break;
                case 6:
                    currentClickType = BlackPointButton.GetComponent<BlackPointButton>();
                    break;
                case 7:
                    currentClickType = WaitForSecond.GetComponent<WaitTimeRunStep>();
                    break;
                case 8:
                    currentClickType = TransBtnAllScreen.GetComponent<TransBtnAllScreen>();
                    break;
                case 9:
                    currentClickType = TransparentMaskHoleDoubleClick.GetComponent<TransparentMaskHoleDoubleClick>();
                    break;
            }
            // The base InitData hooks the object's Button to ClickRes and applies the step's
            // SpecialSet.
            currentClickType.InitData(rookieData);
            // The mask is lifted 0.2 s later, unless SpecialSet 2 has already lifted it.
            Tools.InvokeTool.Invoke(this, SetFx, 0.2f);
        }

        /// <summary>
        /// 只重新设置点击类型，主要是在剧情阶段无需剧情时，需要切换成黑洞类型
        /// </summary>
        /// <param name="type"></param>
        public void ReSetClickType(int type)
        {
            // Reuses the current rookieData with another click object; the old click type is not
            // passed through RemoveDel, and no delayed SetFx is scheduled.
            SetClickTypeActive(type);



            switch (type)
            {

                case 1:
                    currentClickType = btnAllSreen.GetComponent<BtnAllScreen>();
                    break;
                case 2:
                    currentClickType = BlackHoleAllScreenButton.GetComponent<BlackHoleAllScreenButton>();
                    break;
                case 3:
                    currentClickType = BlackMaskHole.GetComponent<BlackMaskHole>();
                    break;
                case 4:
                    currentClickType = TransparentMaskHole.GetComponent<TransparentMaskHole>();
                    break;
                case 5:
                    currentClickType = TransparentTip.GetComponent<TransparentTip>();
                    break;
                case 6:
                    currentClickType = BlackPointButton.GetComponent<BlackPointButton>();
                    break;
                case 7:
                    currentClickType = WaitForSecond.GetComponent<WaitTimeRunStep>();
                    break;
                case 8:
                    currentClickType = TransBtnAllScreen.GetComponent<TransBtnAllScreen>();
                    break;
                case 9:
                    currentClickType = TransparentMaskHoleDoubleClick.GetComponent<TransparentMaskHoleDoubleClick>();
                    break;


            }
            currentClickType.InitData(rookieData);

        }

        private string ClickRookiType3 = "maindown/ClickRookiType3";
        private int index = 99;

        public void SetFx()
        {

            // Only hides mask, which GetRookieStep and ClickRes show again.
            mask.SetActive(false);
        }

        public GameObject btnAllSreen;
        public Transform transFxCircles;

        public Transform transFinger;

        public Transform ClickResRoot;
        private Transform transClickResRoot;
        public Transform transFxRoot;

        /// <summary>
        /// Null between ClickRes and the next SetClickType; other code reads it through
        /// GetCurrentClickType.
        /// </summary>
        private ClickTypeBase currentClickType;

        public ClickTypeBase GetCurrentClickType => this.currentClickType;
        /// <summary>
        /// 点击技能按钮
        /// </summary>
        public void ClickRes()
        {
            // Records the step id through statNewGuide before teardown.
            Plugins.Common.RangersAppLogSDK.statNewGuide(rookieId);

            // RemoveDel reverts the step's SpecialSet where a revert exists and detaches ClickRes
            // from that button.
            currentClickType.RemoveDel();
            currentClickType = null;

            // The mask goes back up while the next step is prepared.
            mask.SetActive(true);

            BlackMaskHole.SetActive(false);

            transFinger.gameObject.SetActive(false);
            transFxCircles.gameObject.SetActive(false);

            ClickResStart();
        }



        /// <summary>
        /// 完成当前ID的指引
        /// </summary>
        public void FinishCurrentRookie()
        {
            Debug.Log("指引完结！");
            Data_C2S_GuideInfoUpdate data_C2S_GuideInfoUpdate = new Data_C2S_GuideInfoUpdate();
            // int.Parse throws a FormatException if rookieId is not an integer string.
            data_C2S_GuideInfoUpdate.guideId = int.Parse(rookieId);
            data_C2S_GuideInfoUpdate.taskID = TSingleBehaviour<RookieManager>.Instance.currentTaskId;

            data_C2S_GuideInfoUpdate.step = 0;
            // Unpauses both game and client progress, whatever the guide's SpecialSet values left
            // behind.
            TSingleBehaviour<GameLevelManagerNew>.Instance.PauseGameProgress(false);
            TSingleBehaviour<GameLevelManagerNew>.Instance.SetPauseClientProgress(false);
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_GuideInfoUpdate(data_C2S_GuideInfoUpdate));
            TSingleBehaviour<RookieManager>.Instance.SetAlreadyRookieId(rookieId);
            // The id is recorded as done before the panel and its pool are removed.
            UIManager.Instance.DelUI(PanelViewName.RookiePanel);
            TSingleBehaviour<PoolManager>.Instance.DestroyPool(PanelViewName.RookiePanel);

        }

        private void ClickResStart()
        {
            SetDungeonMapCtr(true);
            // With 0 steps left, the click that just happened completes the guide.
            if (TSingleBehaviour<RookieManager>.Instance.RookieStep.Count == 0)
            {
                Debug.Log("指引步数剩余0步！");
                FinishCurrentRookie();
                return;
            }

            // SpecialStep 1 reports the guide to the server with step 0 partway through the
            // sequence, like FinishCurrentRookie but without ending the guide or unpausing
            // anything.
            if (rookieData.SpecialStep == 1)
            {
                Data_C2S_GuideInfoUpdate data_C2S_GuideInfoUpdate = new Data_C2S_GuideInfoUpdate();
                data_C2S_GuideInfoUpdate.guideId = int.Parse(rookieId);
                data_C2S_GuideInfoUpdate.taskID = TSingleBehaviour<RookieManager>.Instance.currentTaskId;
                data_C2S_GuideInfoUpdate.step = 0;
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_GuideInfoUpdate(data_C2S_GuideInfoUpdate));
            }

            // GetRookieStep was subscribed to CarryNextStep in Start, so this is the path by which
            // the next step is shown.
            TSingleBehaviour<RookieManager>.Instance.ExcuteCarryNextStep();
        }


        void OnDestroy()
        {
            SetDungeonMapCtr(true);
            // Guarded because the manager instance can be null here; in that case no event is sent
            // and nothing is cleared.
            if (TSingleBehaviour<RookieManager>.Instance != null)
            {
                if (rookieData != null)
                {
                    // Sent with the id of the last step shown, provided at least one step was
                    // loaded.
                    EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Tutorial_completion, rookieData.RookieId));
                }
                // Steps not yet shown are discarded, and the handler is unsubscribed so this panel
                // receives no further CarryNextStep calls.
                TSingleBehaviour<RookieManager>.Instance.RookieStep.Clear();
                TSingleBehaviour<RookieManager>.Instance.ExcuteRookieClearing();
                TSingleBehaviour<RookieManager>.Instance.CarryNextStep -= GetRookieStep;
            }
        }

        private void SetDungeonMapCtr(bool canCtr)
        {
            var d = UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel);
            // Has no effect when the dungeon map panel is not open.
            if (d != null)
            {
                (d as DungeonMapPanel).SetCanbeDungeon(canCtr);
            }
        }

        private GameObject LoadFx(string fxName)
        {

            // Spawned from the pool group named after this panel, which FinishCurrentRookie
            // destroys.
            GameObject fx = TSingleBehaviour<PoolManager>.Instance.Spawn(fxName, PanelViewName.RookiePanel, null, true) as GameObject;

            if (fx == null)
            {

                // An empty placeholder keeps the return value non-null when the pool yields
                // nothing for fxName.
                fx = new GameObject();
            }

            // Passing false keeps the local transform, so the effect is placed relative to
            // transFxRoot.
            fx.transform.SetParent(transFxRoot, false);
            fx.name = fxName;
            return fx;
        }
    }
}
