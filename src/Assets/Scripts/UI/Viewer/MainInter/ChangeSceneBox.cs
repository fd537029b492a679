/*
 * A chapter-selection panel that lists chapters from the static Class_chapter table, reveals its
 * slots with a staged fade-in, and sends unlock requests to the game server. Reset is the entry
 * point: it clears the unlock map, asks the server for the value stored under
 * "unlockchaptereffect", rebuilds the chapter list scrolled to the current chapter, and starts the
 * fade-in coroutine. The key-value reply fills _dcChapterUnlock with unlocked chapters not yet
 * listed in that pipe-separated string, and SetUnlockEffect appends IDs to it and writes it back.
 * A successful unlock changes scene with OnFadeOutEnd as the callback, while the scene events
 * first registered in Awake chain into a story check and a shop-interface reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.UI.Component;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content;
using GetKeyValue = Assets.Scripts.GameServer.Content.GetKeyValue;
using SetKeyValue = Assets.Scripts.GameServer.Content.SetKeyValue;
using ChapterUnlock = Assets.Scripts.GameServer.Content.ChapterUnlock;
using Assets.Scripts.GameServer.MessageRegister;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Component;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class ChangeSceneBox : UI_Panel_Base
    {
        /// <summary>
        /// Chapters currently shown, in the enumeration order of Class_chapter.Data;
        /// LoadChapterSlot rebuilds it from scratch.
        /// </summary>
        [HideInInspector]
        public List<Class_chapter> _lsChapterData = new List<Class_chapter>();
        /// <summary>
        /// Keyed by chapter ID, holding chapters that are unlocked but not yet in the stored key
        /// string. Reset clears it before each new request because Dictionary.Add throws on a key
        /// that is already present.
        /// </summary>
        [HideInInspector]
        public Dictionary<string, bool> _dcChapterUnlock = new Dictionary<string, bool>();
        public ChapterSlot chapterSlot;
        public Button closeBtn;
        public AutoScrollView scrollView;
        /// <summary>
        /// The same key is used both to read the stored list and to write it back.
        /// </summary>
        private string unlockChapterEffect = "unlockchaptereffect";

        #region HideInInspectorData

        /// <summary>
        /// True lists every non-debug chapter, false only main-scene ones; when false, OnFadeOutEnd
        /// also sets CameraController.isCanBeCtr to true.
        /// </summary>
        [HideInInspector]
        public bool changeDungeon;
        /// <summary>
        /// Set for the whole fade-in coroutine so that OnClickClose ignores clicks until the slots
        /// have finished appearing.
        /// </summary>
        [HideInInspector]
        public bool isFade;
        [HideInInspector]
        public int chapterIndex;
        /// <summary>
        /// Set to the same value as chapterIndex by Reset.
        /// </summary>
        [HideInInspector]
        public int chapterId;
        [HideInInspector]
        public int chapterNum;

        [HideInInspector]
        public Action fadeOutCallBack;

        /// <summary>
        /// Set to 5 by SetLocalParam. LoadChapterSlot hides slots whose objId is below it, and
        /// OnFadeIn reveals slots whose objId is at most it.
        /// </summary>
        [HideInInspector]
        public int slotInPageNum;
        /// <summary>
        /// Cached copy of the last stored string, so SetUnlockEffect appends to it instead of
        /// overwriting it.
        /// </summary>
        private string chapterKeyStrs = string.Empty;

        #endregion

        #region AwakeInit
        public void Awake()
        {
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnSceneStatusChange);
            closeBtn.onClick.AddListener(OnClickClose);
            SetLocalParam();
        }

        #endregion

        /// <summary>
        /// Order matters: changeDungeon and chapterIndex must be set before LoadChapterSlot reads
        /// them, and the fade-in runs last because it walks the slots that scrollView.Init has just
        /// created. fadeOutCallBack is cleared here, so a caller must assign it after Reset.
        /// </summary>
        public void Reset(int curMapIndex, bool isDungeon)
        {
            _dcChapterUnlock.Clear();
            GetUnlockEffect();
            fadeOutCallBack = null;
            changeDungeon = isDungeon;
            chapterIndex = curMapIndex;
            LoadChapterSlot();
            chapterId = curMapIndex;
            StartCoroutine(OnFadeIn());
        }

        private IEnumerator OnFadeIn()
        {
            isFade = true;
            // Waits half the panel's fade-in animation, then reveals the slots one at a time. Each
            // wait is a quarter of that slot's animation, so a 0.4 s slot animation puts the slots
            // 0.1 s apart.
            yield return new WaitForSeconds(anim[fadeIn].length * 0.5f);
            foreach (UIScrollSlot obj in scrollView._lstViewSlot)
            {
                ChapterSlot slot = obj.GetComponent<ChapterSlot>();
                if (slot != null && slot.objId <= slotInPageNum)
                {
                    slot.bkObj.SetActive(true);
                    slot.FadeIn();
                    yield return new WaitForSeconds(slot.anim[slot.FadeInName].length * .25f);
                }
            }
            // Unity treats a yielded value that is not a yield instruction as a wait of one frame.
            yield return 1;
            isFade = false;
        }

        public void GetUnlockEffect()
        {
            // The callback is registered before the request is sent, and it removes itself when
            // the reply arrives, so each request handles exactly one reply.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetKV);
            ServerManager.Instance.SendMessage(new GetKeyValue.Message_C2S_GetKeyValue(null));
        }

        public void OnRegisterGetKV(Assets.Scripts.GameServer.Interface.IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetKV);
            GetKeyValue.Data_S2C_GetKeyValue realData = tempData as GetKeyValue.Data_S2C_GetKeyValue;
            // The stored value is a pipe-separated list of chapter IDs; for example, "1|3" becomes
            // ["1", "3"].
            string chapterKeys = realData.GetValueByKey(unlockChapterEffect);
            chapterKeyStrs = chapterKeys;
            List<string> ls = new List<string>();

            if (!string.IsNullOrEmpty(chapterKeyStrs))
            {
                string[] cks = chapterKeyStrs.Split('|');
                foreach (var data in cks)
                {
                    ls.Add(data);
                }
            }

            // Example: if chapters 1, 2 and 3 are unlocked and "1|3" is stored, only {"2": true}
            // is added. ID "99" is excluded in every case.
            foreach (var item in Class_chapter.Data.Values)
            {
                if (GameDataManager.Instance.GetDataChapter.IsUnlock(item.ID) && item.ID != "99" && !ls.Contains(item.ID))
                {
                    _dcChapterUnlock.Add(item.ID, true);
                }
            }
        }

        /// <summary>
        /// Example: with "1|3" cached, passing "2" sends "1|3|2". With nothing cached, it sends
        /// just "2". The cache is updated before sending, so later calls keep appending.
        /// </summary>
        public void SetUnlockEffect(string chapterKey)
        {
            SetKeyValue.Data_C2S_SetKeyValue dataC2SSetKeyValue = new SetKeyValue.Data_C2S_SetKeyValue();
            dataC2SSetKeyValue.Key = unlockChapterEffect;
            var keys = chapterKeyStrs;
            if (!string.IsNullOrEmpty(chapterKeyStrs))
            {
                keys = chapterKeyStrs + "|" + chapterKey;
            }
            else
            {
                keys = chapterKey;
            }
            chapterKeyStrs = keys;
            dataC2SSetKeyValue.Value = keys;
            ServerManager.Instance.SendMessage(new SetKeyValue.Message_C2S_SetKeyValue(dataC2SSetKeyValue));
        }

        public void SetLocalParam()
        {
            slotInPageNum = 5;
        }

        /// <summary>
        /// pageIndex becomes the position of chapterIndex in the filtered list. For IDs 1, 2, 5 and
        /// chapterIndex 5 it is 2. If the ID is not found, it equals chapterNum.
        /// </summary>
        public void LoadChapterSlot()
        {
            _lsChapterData.Clear();
            int pageIndex = 0;
            //初始化每章节按钮
            if (changeDungeon)
            {
                foreach (var item in Class_chapter.Data)
                {
                    if (item.Value.IsDebugMode == 0)
                    {
                        _lsChapterData.Add(item.Value);
                    }
                }
            }
            else
            {
                foreach (var item in Class_chapter.Data)
                {
                    if (item.Value.IsMainScene == 1 && item.Value.IsDebugMode == 0)
                    {
                        _lsChapterData.Add(item.Value);
                    }
                }
            }
            chapterNum = _lsChapterData.Count;

            foreach (var item in _lsChapterData)
            {
                if (item.ID == chapterIndex.ToString())
                {
                    break;
                }

                pageIndex++;
            }
            scrollView.Init(chapterNum, pageIndex);

            // Hides the backgrounds of the first slots so that OnFadeIn can show them again one by
            // one.
            foreach (var obj in scrollView._lstViewSlot)
            {
                ChapterSlot slot = obj.GetComponent<ChapterSlot>();
                if (slot != null && slot.objId < slotInPageNum)
                {
                    slot.bkObj.SetActive(false);
                }
            }
        }

        private void OnValueChange(Vector2 arg0)
        {
            
        }

        #region 事件
        /// <summary>
        /// The reply callback is registered before int.Parse runs, so an input that is not numeric
        /// throws with the callback still registered and no request sent.
        /// </summary>
        public void DoBuyScene(string mapIndex)
        {
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_ChapterUnlock, OnUnlockScene);
            ChapterUnlock.Data_C2S_ChapterUnlock data = new ChapterUnlock.Data_C2S_ChapterUnlock();
            data.UnlockChapterID = int.Parse(mapIndex);

            ServerManager.Instance.SendMessage(new ChapterUnlock.Message_C2S_ChapterUnlock(data));
        }

        private void OnUnlockScene(Assets.Scripts.GameServer.Interface.IData obj)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_ChapterUnlock, OnUnlockScene);
            ChapterUnlock.Data_S2C_ChapterUnlock realData = obj as ChapterUnlock.Data_S2C_ChapterUnlock;
            // On success the scene changes to the unlocked chapter. On failure the localized
            // message is filled in with the server's error code.
            if (realData.IsSuccess)
            {
                TSingleBehaviour<DungeonMapAnimManager>.Instance.ChangeScene(realData.UnlockID, OnFadeOutEnd);
            }
            else
            {
                UIManager.Instance.ShowRollWord(string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_chapterunlockerror"),
                    realData.ErrorCode), null);
            }
        }

        /// <summary>
        /// Fires once: the first scene status change swaps this listener for one that waits for the
        /// end of scene initialization.
        /// </summary>
        private void OnSceneStatusChange(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnSceneStatusChange);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
        }

        private void OnSceneInitEnd(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
            TSingleBehaviour<ManagerChangeAnimation>.Instance.Open();
            // If a story is set to trigger for the current shop, it runs first and calls
            // DoSceneInit when done; otherwise DoSceneInit is called directly with null.
            if (TSingle<StoryManager>.Instance.CheckStory(EnumStoryTriggerType.EnterShopScene,
                TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop.ToString()))
            {
                TSingle<StoryManager>.Instance.TriggerStory(EnumStoryTriggerType.EnterShopScene, TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop.ToString(), DoSceneInit, null, null);
            }
            else
            {
                DoSceneInit(null);
            }
        }

        /// <summary>
        /// The story data is not used, and nothing is reset if the shop interface is not currently
        /// open.
        /// </summary>
        private void DoSceneInit(DataStoryTrigger value)
        {
            var shopInter = UIManager.Instance.GetUI(PanelViewName.ShopInterFace);
            if (shopInter != null)
            {
                (shopInter as ShopInterFace).OnChangeSceneReSet();
            }
        }

        public void OnClickClose()
        {
            if (isFade)
                return;
            // Scrolling is stopped before the panel starts fading out.
            scrollView.EndScroll();
            FadeOut();
        }
        #endregion

        public override void OnFadeOutEnd()
        {
            // Both scene listeners are removed here in case the event chain never completed, so
            // none stay registered after the panel is deleted.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnSceneStatusChange);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
            if (!changeDungeon)
                CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.ChangeSceneBox);
            DelUI();
            // The caller's callback runs last, after the panel has been removed.
            if (fadeOutCallBack != null)
                fadeOutCallBack();
        }
    }
}
