/*
 * Runs the building panel for the current scene. Awake shows a covering mask and loads the scene's
 * layout data and currency icons. It then starts two coroutines at once: one fades in the first
 * page of slots one by one, and the other starts the loop animation and hides the mask. Start
 * registers the server unlock callback, which OnDestroy removes, and then fills the scroll list,
 * putting locked objects before unlocked ones. The back button can close the panel only after the
 * slot fade-in has finished.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using MessageRegister = Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Content.UnlockSceneObj;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.TipPoint;
using Assets.Scripts.UI.Component;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Scene2DBuilding
{
    public class Scene2DBuildingPanel : UI_Panel_Base
    {
        /// <summary>
        /// Clip that DoFadeInEnd plays once the fade-in clip is nearly over.
        /// </summary>
        public string loopName = string.Empty;

        public GameObject maskGo;

        [HideInInspector]
        public Action FadeOutCallBack;
        [HideInInspector]
        public int slotInPageNum = 0;

        public Transform mainBox;
        public Transform upgradeWindow;

        public Image mainBoxGoldIcon;
        public Image mainBoxVoucherIcon;
        public Image mainBoxNailIcon;
        public Image mainBoxBrickIcon;

        public Text mainBoxGoldTip;
        public Text upBtnText;
        public Text upPanelBtnText;

        public Button BKButton;

        public GameObject balloonObj;
        public GameObject lightObj;

        public AutoScrollView scrollView;

        public S2DBFx fx;

        public GameObject Mask;
        private ClientShopInfo csi;
        [HideInInspector]
        public string currentSceneName { get { return GameDataManager.Instance.currentSceneName; } }
        private ObjAnalysisDataScene2D currentSceneData;

        /// <summary>
        /// Scroll entries in display order, filled by LoadScrollViewItems; only their count is
        /// passed to scrollView.Init.
        /// </summary>
        [HideInInspector] public List<Scene2DObjDataBuild> tmpList = new List<Scene2DObjDataBuild>();

        void Awake()
        {
            LoadMask();
            SetTextLanguage();
            // SetLocalParam has to run before InitMainBox starts DoFadeIn, because DoFadeIn reads
            // slotInPageNum.
            SetLocalParam();
            currentSceneData = GameDataManager.Instance.GetAnalysisDataForSceneName(this.currentSceneName);
            // Icons for item ids "1", "9", "7" and "8" are spawned through PoolManager under this
            // panel's name.
            this.mainBoxGoldIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data["1"].Icon, PanelViewName.Scene2DBuildPanel, typeof(Sprite)) as Sprite;
            this.mainBoxVoucherIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data["9"].Icon, PanelViewName.Scene2DBuildPanel, typeof(Sprite)) as Sprite;
            this.mainBoxNailIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data["7"].Icon, PanelViewName.Scene2DBuildPanel, typeof(Sprite)) as Sprite;
            this.mainBoxBrickIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data["8"].Icon, PanelViewName.Scene2DBuildPanel, typeof(Sprite)) as Sprite;
            InitMainBox();
        }

        private void LoadMask()
        {
            Mask.SetActive(true);
            // Moving the mask to the last sibling draws it over the rest of the panel until
            // DoFadeInEnd deactivates it.
            Mask.transform.SetAsLastSibling();
        }

        public void SetTextLanguage()
        {
            this.upBtnText.text = LanguageManager.Instance.GetLanguageStr("decorate_upgrade");
            this.upPanelBtnText.text = LanguageManager.Instance.GetLanguageStr("decorate_upgrade");
        }
        void Start()
        {
            TipPointManager.Instance.AddTypeContant("TipPointUpBuild", GameDataManager.Instance.currentSceneName);// 设置要通知的对象
            // Unregistered in OnDestroy; while the panel exists, unlock replies go to OnUnLockObj.
            ServerManager.Instance.RegisterCallBack(MessageRegister.EnumMessageID.S2C_UnlockSceneObj, OnUnLockObj);
            UpdateShowInfo();
        }

        public override void OnFadeOutEnd()
        {
            if (FadeOutCallBack != null)
            {
                // The caller's callback runs before UIManager removes this panel.
                FadeOutCallBack();
            }
            UIManager.Instance.DelUI(PanelViewName.Scene2DBuildPanel);
        }

        public void SetLocalParam()
        {
            slotInPageNum = 4;
        }

        public ObjAnalysisDataScene2D GetCurrentOADS()
        {
            return currentSceneData;
        }

        private void InitMainBox()
        {
            if (!mainBox.gameObject.activeSelf)
                mainBox.gameObject.SetActive(true);
            BKButton.onClick.AddListener(ClickBKButton);
            // Both coroutines run side by side: one fades in the slots and the other starts the
            // panel's loop animation.
            StartCoroutine(DoFadeIn());
            StartCoroutine(DoFadeInEnd());
        }

        public IEnumerator DoFadeIn()
        {
            yield return new WaitForSeconds(1f);
            foreach (var slot in scrollView._lstViewSlot)
            {
                var item = slot.GetComponent<S2DBVItem>();
                if (item != null && item.objId <= slotInPageNum)
                {
                    item.anim.gameObject.SetActive(true);
                    item.FadeIn();
                    // Each slot waits a quarter of its fade-in clip before the next one starts;
                    // with a 0.8s clip, the next slot begins 0.2s later.
                    yield return new WaitForSeconds(item.anim[item.animFadeInName].length * 0.25f);
                }
            }
            // Set only after every first-page slot has started its fade, which is why
            // ClickBKButton ignores taps until then.
            isFadeEnd = true;
            yield return 0;
        }

        public IEnumerator DoFadeInEnd()
        {
            // Waits for the fade-in clip's length minus 0.8s, so a 2s clip starts the loop after
            // 1.2s.
            yield return new WaitForSeconds(anim[fadeIn].length - 0.8f);//倒计时
            anim.Play(loopName);
            yield return 0;
            if (UIManager.Instance.GetUI(PanelViewName.RookiePanel) != null)
            {
                // Horizontal scrolling is switched off while a RookiePanel is open.
                this.scrollView.scrollView.horizontal = false;             
            }
            Mask.SetActive(false);
        }

        private void ClickUpgradeButton()
        {
            upgradeWindow.gameObject.SetActive(true);
        }

        private void ClickBKButton()
        {
            if (isFadeEnd)
            {
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.TipPointUpBuild, true));
                // Stops any fade-in stagger or loop start that hasn't finished before the panel
                // fades out.
                StopAllCoroutines();
                anim.Stop();
                scrollView.EndScroll();
                FadeOut();
            }
        }

        public void HideUI()
        {
            maskGo.SetActive(false);
            // Moves the panel 9999 units aside rather than deactivating it, so the GameObject
            // stays active; ReShowUI moves it back to the origin.
            GetComponent<RectTransform>().anchoredPosition = new Vector2(9999f, .0f);
        }

        public void ReShowUI()
        {
            maskGo.SetActive(true);
            GetComponent<RectTransform>().anchoredPosition = new Vector2(.0f, .0f);
        }

        public void UpdateShowInfo()
        {
            // int.Parse throws FormatException if the scene name is not numeric. A null shop info
            // is accepted by LoadScrollViewItems, which then treats every object as locked.
            csi = GameDataManager.Instance.GetDataShop.GetShopInfoByID(int.Parse(this.currentSceneName));

            LoadScrollViewItems(GameDataManager.Instance.currentSceneLev);
            UpdateUpgradeInfo();
            ChangeMainBoxStarNum(GameDataManager.Instance.GetDataItem.GetVoucherNum());
        }

        private void UpdateUpgradeInfo()
        {
            GameDataManager.Instance.GetDataShop.GetLevByID(int.Parse(this.currentSceneName));            
        }

        void LoadScrollViewItems(int lev)
        {
            // Builds the display order from groups 1 to 3 and skips any group key that is missing.
            // Objects not found in csi.BuildingInfos go first and unlocked objects go last, and
            // both keep their group order. For example, if group 1 has A (unlocked) and B (locked)
            // and group 2 has C (locked), the result is B, C, A.
            tmpList.Clear();
            List<Scene2DObjDataBuild> tmpList1 = new List<Scene2DObjDataBuild>();
            for (int i = 1; i <= 3; i++)
            {
                if (currentSceneData.buildObjs.ContainsKey(i))
                {
                    foreach (var obj in currentSceneData.buildObjs[i])
                    {
                        if (csi != null && csi.BuildingInfos.ContainsKey(obj.id))
                        {
                            tmpList1.Add(obj);//已解锁的排后面
                        }
                        else
                        {
                            tmpList.Add(obj);//未解锁的排前面
                        }
                    }
                }
            }
            foreach (var item in tmpList1)
            {
                tmpList.Add(item);
            }
            scrollView.Init(tmpList.Count);
            // Slots with objId 0 to 3 start hidden, and DoFadeIn later turns them back on as it
            // fades them in.
            foreach (var slot in scrollView._lstViewSlot)
            {
                var item = slot.GetComponent<S2DBVItem>();
                if (item != null && item.objId < slotInPageNum)
                {
                    item.anim.gameObject.SetActive(false);
                }
            }
        }

        private void UnLockObj(int objID)
        {
            Data_C2S_UnlockSceneObj data = new Data_C2S_UnlockSceneObj();
            data.objID = objID;
            data.sceneName = this.currentSceneName;
            ServerManager.Instance.SendMessage(new Message_C2S_UnlockSceneObj(data));
        }

        /// <summary>
        /// Only logs the reply; no panel state changes.
        /// </summary>
        private void OnUnLockObj(Assets.Scripts.GameServer.Interface.IData obj)
        {
            Data_S2C_UnlockSceneObj data = obj as Data_S2C_UnlockSceneObj;
            Debug.Log("场景:" + data.sceneName + ".解锁物件:" + data.objID);
        }

        private void ChangeMainBoxStarNum(int num)
        {
        }

        void OnDestroy()
        {
            // Matches the registration in Start, so a destroyed panel no longer receives unlock
            // replies.
            ServerManager.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_UnlockSceneObj, OnUnLockObj);
        }

        void Update()
        {

        }
    }
}
