/*
 * Drives one entry of a scrolling chapter list. Reset binds the slot to a chapter taken from the
 * owning ChangeSceneBox by index. Refresh works out lock, purchase, selection and pending-unlock
 * flags from the yellow star count, level progress and user chapter data, then shows the matching
 * labels, overlays and unlock effect. FadeIn plays an entry animation and starts the idle unlock
 * effect only after it ends. A click plays the unlock sequence, explains why the chapter is
 * closed, hands a purchase to the box, starts a scene change, or closes the box for the current
 * chapter, with the box's isFade flag blocking clicks during transitions.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class ChapterSlot : UIScrollSlot
    {
        public Material grayMaterial;
        public GameObject bkObj;
        public Text messageText;
        public Text nameText;
        public Text namedText;
        public Image chapterIcon;
        public GameObject lockObj;
        public GameObject selectedObj;
        public Animation anim;
        public Button btn;
        public string FadeInName;
        public GameObject unlockItem;
        public Text costText;
        public Image costIcon;
        public Text starText;
        public Image starIcon;
        public Animation unLockAnim;
        /// <summary>
        /// Fetched in Awake from unLockAnim's object; Refresh, FadeIn and DoUnlock all call into
        /// it, so that object needs a TemplateEffectCachePlay.
        /// </summary>
        private TemplateEffectCachePlay effect;
        public string idleAnimName;
        public string unLockAnimName;
        public string idleEffectName;
        public string unLockEffectName;
        [HideInInspector]
        public bool needUnlock;
        [HideInInspector]
        public int indexId;
        public ChangeSceneBox changeSceneBox;
        [HideInInspector]
        public Class_chapter chapterData;
        [HideInInspector]
        public bool isLock;
        [HideInInspector]
        public bool isFinishFrontLevel;
        [HideInInspector]
        public bool isNeedBuy;
        [HideInInspector]
        public bool isSelected;

        private ItemFrameWork costItem;

        void Awake()
        {
            if (unLockAnim.gameObject != null)
            {
                effect = unLockAnim.gameObject.GetComponent<TemplateEffectCachePlay>();
            }
            btn.onClick.AddListener(OnClick);
        }

        public override void Reset(int id)
        {
            gameObject.name = id.ToString();
            indexId = id;
            // indexId is a position in the box's chapter list, while chapterData.ID is parsed to
            // an int elsewhere for selection, user data and scene changes.
            chapterData = changeSceneBox._lsChapterData[indexId];
            nameText.text = LanguageManager.Instance.GetLanguageStr(chapterData.Name);
            namedText.text = LanguageManager.Instance.GetLanguageStr(chapterData.Name);
            string spriteName = chapterData.chapterimage;
            if (string.IsNullOrEmpty(spriteName))
            {
                // Fallback sprite name built from the ID, e.g. ID "3" gives "chapterItem_3".
                spriteName = "chapterItem_" + chapterData.ID;
            }
            chapterIcon.sprite = PoolManager.Instance.Spawn(spriteName, PanelViewName.ChangeSceneBox, typeof(Sprite), false) as Sprite;

            Refresh();
        }

        public void Refresh()
        {
            // Optional labels are hidden first so a slot refreshed for another chapter starts
            // without the old chapter's texts.
            unlockItem.SetActive(false);
            starText.gameObject.SetActive(false);
            messageText.gameObject.SetActive(false);
            isSelected = int.Parse(chapterData.ID) == changeSceneBox.chapterIndex;
            // Locked while the required star count is above the player's yellow stars, e.g. 30
            // required with 25 owned is locked, 30 with 30 is open.
            isLock = chapterData.Unlocklevel > GameDataManager.Instance.GetDataItem.GetYellowStarNum();
            isFinishFrontLevel = GameDataManager.Instance.GetDataDungeonMap.CheckLevelFinish(chapterData.UnlockFrontLevel);
            // The parsed ID also indexes the user's chapter list; a purchase is needed when that
            // entry has costs and the chapter is not yet unlocked.
            isNeedBuy = GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[int.Parse(chapterData.ID)].unlockCostList.Count > 0 && !GameDataManager.Instance.GetDataChapter.IsUnlock(chapterData.ID);
            needUnlock = changeSceneBox._dcChapterUnlock.ContainsKey(chapterData.ID) && !isLock && isFinishFrontLevel;
            chapterIcon.material = (isLock == true) ? grayMaterial : null;
            nameText.gameObject.SetActive(true);
            // Only the first cost entry is shown, and it takes the place of the name label.
            if (isNeedBuy && !isLock)
            {
                costItem = GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[int.Parse(chapterData.ID)].unlockCostList[0];
                unlockItem.SetActive(true);
                costText.text = costItem.itemNum.ToString();
                costIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data[costItem.itemId.ToString()].Icon, PanelViewName.ChangeSceneBox, typeof(Sprite), false) as Sprite;
                nameText.gameObject.SetActive(false);
            }
            // If the previous chapter is itself still star-locked a generic message is shown;
            // otherwise, or when LastChapter is 0 or unknown, progress such as "25/30" is shown.
            if (isLock || !isFinishFrontLevel)
            {
                if (chapterData.LastChapter != 0 && Class_chapter.Data.ContainsKey(chapterData.LastChapter.ToString()))
                {
                    if (Class_chapter.Data[chapterData.LastChapter.ToString()].Unlocklevel > GameDataManager.Instance.GetDataItem.GetYellowStarNum())
                    {
                        messageText.text = LanguageManager.Instance.GetLanguageStr("ChapterUnlockMes");
                        messageText.gameObject.SetActive(true);
                    }
                    else
                    {
                        starText.text = string.Format("{0}/{1}", GameDataManager.Instance.GetDataItem.GetYellowStarNum().ToString(), chapterData.Unlocklevel.ToString());
                        starText.gameObject.SetActive(true);
                    }
                }
                else
                {
                    starText.text = string.Format("{0}/{1}", GameDataManager.Instance.GetDataItem.GetYellowStarNum().ToString(), chapterData.Unlocklevel.ToString());
                    starText.gameObject.SetActive(true);
                }
                nameText.gameObject.SetActive(false);
            }

            // The unlock effect is always torn down before deciding whether to start it again, so
            // a reused slot never keeps another chapter's effect.
            unLockAnim.gameObject.SetActive(false);
            effect.effectName = string.Empty;
            effect.showEffect(false);
            unLockAnim.Stop();
            // Only slots whose objId exceeds the box's slotInPageNum start the idle effect here;
            // for the others it is left to DoFadeInEnd after the entry animation.
            if (objId > changeSceneBox.slotInPageNum && needUnlock)
            {
                unLockAnim.gameObject.SetActive(true);
                effect.effectName = idleEffectName;
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade, 0);
                effect.showEffect(true);
                effect.SetParticleClip(parentUI.GetComponentInChildren<RectMask2D>());
                unLockAnim.Play(idleAnimName);
            }
            // The lock overlay also covers chapters that are open by stars but still need buying.
            lockObj.SetActive(isLock || isNeedBuy || !isFinishFrontLevel);
            selectedObj.SetActive(isSelected);
        }


        //渐入动画
        public void FadeIn()
        {
            unLockAnim.gameObject.SetActive(false);
            effect.effectName = string.Empty;
            effect.showEffect(false);
            unLockAnim.Stop();
            StartCoroutine(DoFadeInEnd());
        }

        /// <summary>
        /// Waits for the full length of the fade-in clip, then recomputes needUnlock from the flags
        /// of the last Refresh before starting the idle effect.
        /// </summary>
        IEnumerator DoFadeInEnd()
        {
            anim.Play(FadeInName);
            yield return new WaitForSeconds(anim[FadeInName].length);
            needUnlock = changeSceneBox._dcChapterUnlock.ContainsKey(chapterData.ID) && !isLock && isFinishFrontLevel;
            if (needUnlock)
            {
                unLockAnim.gameObject.SetActive(true);
                effect.effectName = idleEffectName;
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade, 0);
                effect.showEffect(true);
                effect.SetParticleClip(parentUI.GetComponentInChildren<RectMask2D>());
                unLockAnim.Play(idleAnimName);
            }
            yield return 0;
        }

        //点击事件
        private void OnClick()
        {
            // Clicks are ignored while the box is mid-transition or an unlock sequence runs.
            if (changeSceneBox.isFade)
            {
                return;
            }
            if (needUnlock)
            {

                changeSceneBox.SetUnlockEffect(chapterData.ID);
                FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.mission_chapterunlock);
                StartCoroutine(DoUnlock());
            }
            else
            {
                // The comparison uses the box's chapterId; clicking the current chapter closes the
                // box instead.
                if (int.Parse(chapterData.ID) != changeSceneBox.chapterId)
                {
                    if (isLock)
                    {
                        FModBridge.ClickWrong();
                        UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_chapterlocked"), chapterIcon.transform);
                    }
                    else if (!isFinishFrontLevel)
                    {
                        // The front-level key is split on '_' and needs at least four parts,
                        // otherwise only the wrong-click sound plays. Part 0 names the chapter;
                        // when part 1 is "0", part 2 is the level and part 3 picks ordinary ("0")
                        // or difficulty text, e.g. "2_0_5_1" gives chapter 2, level 5, difficulty;
                        // otherwise part 1 is shown as the hard level.
                        string[] chapterArray = chapterData.UnlockFrontLevel.Split('_');
                        FModBridge.ClickWrong();
                        if (chapterArray.Length >= 4)
                        {
                            string levelStr = string.Empty;
                            if (chapterArray[1] == "0")
                            {
                                string modeStr = chapterArray[3] == "0" ? LanguageManager.Instance.GetLanguageStr("ordinary") : LanguageManager.Instance.GetLanguageStr("difficulty");
                                levelStr = string.Format(LanguageManager.Instance.GetLanguageStr("UnlockFrontNormalLevelText"), LanguageManager.Instance.GetLanguageStr(Class_chapter.Data[chapterArray[0]].Name), chapterArray[2], modeStr);
                            }
                            else
                            {
                                levelStr = string.Format(LanguageManager.Instance.GetLanguageStr("UnlockFrontHardLevelText"), LanguageManager.Instance.GetLanguageStr(Class_chapter.Data[chapterArray[0]].Name), chapterArray[1]);
                            }

                            UIManager.Instance.ShowRollWord(levelStr, chapterIcon.transform);
                        }

                    }
                    else
                    {
                        // A chapter that costs something is bought first; the reply changes to it.
                        if (isNeedBuy)
                        {
                            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                            DoBuyScene();
                        }
                        else
                        {
                            // isFade is set before the scene change so further clicks are dropped;
                            // the box's OnFadeOutEnd is passed as the completion callback.
                            changeSceneBox.isFade = true;
                            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                            DungeonMapAnimManager.Instance.ChangeScene(int.Parse(chapterData.ID), changeSceneBox.OnFadeOutEnd);
                        }
                    }
                }
                else
                {
                    changeSceneBox.OnClickClose();
                }
            }
        }

        /// <summary>
        /// Swaps the idle effect for the unlock effect, waits its clip length, then hides it,
        /// clears needUnlock and removes the chapter from the box's pending set so later Refresh or
        /// DoFadeInEnd calls do not restart it, and only then releases isFade.
        /// </summary>
        IEnumerator DoUnlock()
        {
            changeSceneBox.isFade = true;
            effect.effectName = string.Empty;
            effect.showEffect(false);
            unLockAnim.Stop();

            effect.effectName = unLockEffectName;
            // The unlock effect uses index 2 in the fade pool group, whereas the idle effect uses
            // 0.
            effect.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade, 2);
            effect.showEffect(true);
            effect.SetParticleClip(parentUI.GetComponentInChildren<RectMask2D>());
            unLockAnim.Play(unLockAnimName);
            yield return new WaitForSeconds(unLockAnim[unLockAnimName].length);
            unLockAnim.gameObject.SetActive(false);
            effect.effectName = string.Empty;
            effect.showEffect(false);
            unLockAnim.Stop();
            needUnlock = false;
            changeSceneBox._dcChapterUnlock.Remove(chapterData.ID);
            changeSceneBox.isFade = false;
            yield return 0;
        }

        /// <summary>
        /// The purchase itself is delegated to the box by chapter ID.
        /// </summary>
        private void DoBuyScene()
        {
            changeSceneBox.DoBuyScene(chapterData.ID);
        }
    }
}
