/*
 * Drives the end-of-chapter node on the dungeon map, which gates entry to the next chapter. Init
 * reads the next chapter from the current chapter's data, then compares the player's yellow star
 * count with its required count and checks its prerequisite level to choose the lock and "super"
 * effect states. Init must run after parentUI is set, and Reset relies on the next-chapter values
 * Init stores to refresh the progress bar and swap grey or normal materials. A click either starts
 * the unlock transition, which parentUI finishes before the scene changes, or shows a floating
 * message and re-enables clicking. DoIdle and DoFinish switch pooled effect lists and the
 * Animation, and DoFinish's coroutine invokes its callback when the finish clip ends.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Viewer.MainInter;
using Spine.Unity;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public partial class DungeonMapEndEffect : MonoBehaviour
    {
        /// <summary>
        /// Applied to child SkeletonGraphic components when the next chapter can be unlocked; when
        /// null, Reset leaves spine graphics unchanged in both states.
        /// </summary>
        public Material spineMateral;
        /// <summary>
        /// Greys all child Images, and spine graphics if spineMateral is set, while the unlock
        /// conditions are not met.
        /// </summary>
        public Material garyMateral;
        public Animation anim;
        public string idleAnimName;
        public string finishAnimName;

        public Button btn;
        public Slider unLockProgress;
        public Text unLockText;
        public Image itemImage;
        public Image lockImage;
        public GameObject lockObj;
        public bool isLast = true;
        //超级章节动效节点
        public GameObject superEffect;

        //idle动效
        public List<TemplateEffectCachePlay> _idleEffects = new List<TemplateEffectCachePlay>();

        //完成特效
        public List<TemplateEffectCachePlay> _finishEffects = new List<TemplateEffectCachePlay>();

        /// <summary>
        /// Must be assigned before Init or OnClickBtn run, because both read its map data, unlock
        /// table, fade flag and scroll view.
        /// </summary>
        [HideInInspector] public DungeonMapPanel parentUI;

        /// <summary>
        /// Star count required by the next chapter's Unlocklevel; Init sets it only when a next
        /// chapter exists.
        /// </summary>
        private int NeedItem;
        private int curItem;
        /// <summary>
        /// True when the next chapter id is absent from parentUI._dcChapterUnlock.
        /// </summary>
        private bool isFinish;

        /// <summary>
        /// Whether the next chapter's UnlockFrontLevel requirement is finished; forced to true when
        /// there is no next chapter.
        /// </summary>
        private bool isFinishFrontLevel;
        private bool hasNextChapter;
        private string nextChapterId;

        void Awake()
        {
            if (btn != null)
            {
                // Paired with the RemoveListener in OnDestroy.
                btn.onClick.AddListener(OnClickBtn);
            }
        }

        void OnDestroy()
        {
            if (btn != null)
            {
                btn.onClick.RemoveListener(OnClickBtn);
            }

        }

        public void OnClickBtn()
        {
            var ui = UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace;
            // isFade acts as a re-entry lock; every branch below sets it, and the failure branches
            // clear it again along with canClickBtn.
            if (!parentUI.isFade && parentUI.CheckMainInterCanclick())
            {
                ui.canClickBtn = false;
                parentUI.isFade = true;

                // The unlock path needs enough stars, an existing next chapter and a finished
                // prerequisite level all at once.
                if (curItem >= NeedItem && hasNextChapter && isFinishFrontLevel)
                {
                    lockObj.SetActive(false);
                    superEffect.SetActive(false);
                    parentUI.SetFinishUnlockEffect(nextChapterId);
                    var mainFace = UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace;
                    if (mainFace != null)
                    {
                        mainFace.FadeOut(null);
                    }
                    // The scene change waits until the parent's finish effect ends; int.Parse
                    // requires nextChapterId to be numeric.
                    parentUI.DoFinishEffectEnd(() =>
                    {
                        TSingleBehaviour<DungeonMapAnimManager>.Instance.ChangeScene(int.Parse(nextChapterId), null);
                    });
                    parentUI.scrollView.scrollView.enabled = false;
                    // Closes every open panel except these four before the transition.
                    UIManager.Instance.DelAllUIExcept(PanelViewName.RookiePanel, PanelViewName.DungeonMapPanel, PanelViewName.MainInterFace, PanelViewName.StoryDialoguePanel);

                    DoFinishSound();
                }
                else if (!hasNextChapter)
                {
                    // With no next chapter, Init forced isFinishFrontLevel to true, so this
                    // message is the only one that can show in that case.
                    UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_lackstagemap"), btn.transform);
                    parentUI.isFade = false;
                    ui.canClickBtn = true;
                }
                else if (curItem < NeedItem)
                {
                    FModBridge.ClickWrong();
                    UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_chapterfinishlocked"), btn.transform);
                    parentUI.isFade = false;
                    ui.canClickBtn = true;
                }
                else if(!isFinishFrontLevel)
                {
                    FModBridge.ClickWrong();
                    // UnlockFrontLevel is an underscore-separated record: part 0 is a chapter id
                    // looked up in Class_chapter. If part 1 is "0", the normal-level text uses
                    // part 2 and part 3 ("0" picks "ordinary", anything else "difficulty");
                    // otherwise the hard-level text uses part 1. For example, "5_0_3_1" gives
                    // chapter 5, level 3, difficulty text. With fewer than four parts, no message
                    // shows, but the flags are still reset.
                    var frontTmp = Class_chapter.Data[nextChapterId].UnlockFrontLevel.Split('_');
                    FModBridge.ClickWrong();
                    if (frontTmp.Length >= 4)
                    {
                        string curUnlockStr = string.Empty;
                        if (frontTmp[1] == "0")
                        {
                            string type = frontTmp[3] == "0" ? TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("ordinary") : TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("difficulty");
                            curUnlockStr = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("UnlockFrontNormalLevelText"), TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_chapter.Data[frontTmp[0]].Name), frontTmp[2], type);
                        }
                        else
                        {
                            curUnlockStr = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("UnlockFrontHardLevelText"), TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_chapter.Data[frontTmp[0]].Name), frontTmp[1]);
                        }
                        UIManager.Instance.ShowRollWord(curUnlockStr, btn.transform);
                    }
                    parentUI.isFade = false;
                    ui.canClickBtn = true;
                }
            }
        }

        public void DoFinishSound()
        {
            // The player's currentShop picks the sound: 1 ship, 2 plane, 3 submarine, 99 car; any
            // other value falls back to submarine.
            int curCcarShop = TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop;
            switch (curCcarShop)
            {
                case 1:
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_ship);
                    break;
                case 2:
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_plane);
                    break;
                case 3:
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_submarine);
                    break;
                case 99:
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_car);
                    break;
                default:
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_submarine);
                    break;
            }
        }

        public void Init()
        {
            curItem = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum();

            // The next chapter is named by the current chapter's Vehicleunlock field.
            nextChapterId = Class_chapter.Data[parentUI.mapData.chapterId.ToString()].Vehicleunlock;

            // A next chapter counts only if it exists in the data and its IsDebugMode is 0.
            hasNextChapter = Class_chapter.Data.ContainsKey(nextChapterId) && Class_chapter.Data[nextChapterId.ToString()].IsDebugMode == 0;

            superEffect.SetActive(false);
            if (hasNextChapter)
            {
                isFinishFrontLevel = TSingleBehaviour<GameDataManager>.Instance.GetDataDungeonMap.CheckLevelFinish(Class_chapter.Data[nextChapterId].UnlockFrontLevel);

                NeedItem = Class_chapter.Data[nextChapterId].Unlocklevel;
                itemImage.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data["3"].Icon, PanelViewName.DungeonMapPanel, typeof(Sprite), false) as Sprite;
                itemImage.SetNativeSize();

                // Chapters still listed in the parent's unlock table are not yet finished.
                isFinish = !parentUI._dcChapterUnlock.ContainsKey(nextChapterId);

                // The lock stays visible until the chapter is unlocked and the stars suffice. The
                // super effect marks the ready-but-not-yet-unlocked state, where every condition
                // is met.
                if(!isFinish || curItem < NeedItem)
                {
                    lockObj.SetActive(true);
                    if (!isFinish && isFinishFrontLevel && curItem >= NeedItem)
                    {
                        superEffect.SetActive(true);
                        var animationList = superEffect.GetComponentsInChildren<Animation>();
                        for (int i = 0; i < animationList.Length; i++)
                        {
                            animationList[i].Play();
                        }
                    }
                }
                else
                {
                    lockObj.SetActive(false);
                }
            }
            else
            {
                isFinishFrontLevel = true;
                lockObj.SetActive(false);
            }
        }

        /// <summary>
        /// Uses NeedItem, hasNextChapter and nextChapterId as stored by Init, so Init must have run
        /// first; the star count and prerequisite are re-read each call.
        /// </summary>
        public void Reset()
        {
            curItem = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum();

            unLockText.text = curItem + "/" + NeedItem;
            // Float division, e.g. 12 stars of 30 needed gives 0.4.
            unLockProgress.value = (float)curItem / NeedItem;

            if (hasNextChapter)
            {
                isFinishFrontLevel = TSingleBehaviour<GameDataManager>.Instance.GetDataDungeonMap.CheckLevelFinish(Class_chapter.Data[nextChapterId].UnlockFrontLevel);
            }
            else
            {
                isFinishFrontLevel = true;
            }
            // Ready state: child Images return to their default material, and spine graphics get
            // spineMateral.
            if (curItem >= NeedItem && isFinishFrontLevel && hasNextChapter)
            {
                Image[] images = GetComponentsInChildren<Image>();
                for (int i = 0; i < images.Length; i++)
                {
                    images[i].material = null;
                }
                if (spineMateral != null)
                {
                    var spines = GetComponentsInChildren<SkeletonGraphic>();
                    foreach (var item in spines)
                    {
                        item.material = spineMateral;
                    }
                }

                // The super effect is only turned on while the lock is still shown in the
                // hierarchy.
                if (lockObj.activeInHierarchy)
                {
                    superEffect.SetActive(true);

                    var animationList = superEffect.GetComponentsInChildren<Animation>();
                    for (int i = 0; i < animationList.Length; i++)
                    {
                        animationList[i].Play();
                    }
                }
            }
            else
            {
                Image[] images = GetComponentsInChildren<Image>();
                for (int i = 0; i < images.Length; i++)
                {
                    images[i].material = garyMateral;
                }
                if (spineMateral != null)
                {
                    var spines = GetComponentsInChildren<SkeletonGraphic>();
                    foreach (var item in spines)
                    {
                        item.material = garyMateral;
                    }
                }
                // The item and lock icons stay in colour even when the rest is greyed.
                itemImage.material = null;
                lockImage.material = null;
            }
        }

        public void DoIdle()
        {
            // Hiding every idle effect before showing them again restarts any that were already
            // playing.
            foreach (TemplateEffectCachePlay effect in _idleEffects)
            {
                if (!string.IsNullOrEmpty(effect.effectName))
                {
                    effect.showEffect(false);
                }
            }

            foreach (TemplateEffectCachePlay effect in _idleEffects)
            {
                if (!string.IsNullOrEmpty(effect.effectName))
                {
                    // Puts the effect in the dungeon map pool group before showing it.
                    effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonMapPanel, 0f);
                    effect.showEffect(true);
                }
            }

            if (!string.IsNullOrEmpty(idleAnimName))
                anim.Play(idleAnimName);
        }

        public void DoFinish(System.Action finishCallBack)
        {
            // Idle effects are hidden so that only the finish effects play.
            foreach (TemplateEffectCachePlay effect in _idleEffects)
            {
                if (!string.IsNullOrEmpty(effect.effectName))
                {
                    effect.showEffect(false);
                }
            }

            foreach (TemplateEffectCachePlay effect in _finishEffects)
            {
                if (!string.IsNullOrEmpty(effect.effectName))
                {
                    effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonMapPanel, 0f);
                    effect.showEffect(true);
                }
            }

            // The coroutine, and so finishCallBack, only runs when finishAnimName is set;
            // otherwise the callback is never invoked and the finish effects stay shown.
            if (!string.IsNullOrEmpty(finishAnimName))
                StartCoroutine(DoFinishEnd(finishCallBack));
        }

        private IEnumerator DoFinishEnd(System.Action finishCallBack)
        {
            anim.Play(finishAnimName);
            // Waits for the finish clip's length before hiding the finish effects.
            yield return new WaitForSeconds(anim[finishAnimName].length);

            foreach (TemplateEffectCachePlay effect in _finishEffects)
            {
                if (!string.IsNullOrEmpty(effect.effectName))
                {
                    effect.showEffect(false);
                }
            }

            if (finishCallBack != null)
                finishCallBack();

            yield return 0;
        }
    }
}
