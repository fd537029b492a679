/*
 * Displays one chapter entry in the handbook story list, reused by index through
 * UIScrollSlot.Reset. Reset reads the chapter id from storySpace and locks the chapter by
 * comparing its Unlocklevel with the player's yellow star count. It then loads the matching icon,
 * name and new marker, and plays the selected or unselected animation depending on whether the
 * chapter is storySpace.curChapterId. Clicking a locked chapter shows a message and plays the
 * wrong-click sound; an unlocked chapter is passed to storySpace.SelectChapter.
 */
using System.Collections;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class StoryChapterSlot : UIScrollSlot
    {
        public Image chapterIcon;
        public Image lockIcon;
        public Button btn;
        public Text nameText;
        public GameObject newObj;
        public GameObject lightObj;
        public GameObject light2Obj;
        public HandBook_StorySpace storySpace;
        public string fadeInName;
        public string fadeOutName;
        public string idleName;
        [HideInInspector]
        public Animation anim;

        [HideInInspector]
        public bool isLock;
        [HideInInspector]
        public int indexId;
        [HideInInspector]
        public int chapterId;

        void Awake()
        {
            anim = GetComponent<Animation>();
            btn.onClick.AddListener(ClickBtn);
        }

        void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickBtn);
        }

        public override void Reset(int index)
        {
            indexId = index;
            // index must fall within the list returned by GetChapterIds.
            chapterId = storySpace.GetChapterIds()[indexId];
            Class_chapter chapter = Class_chapter.Data[chapterId.ToString()];
            if (chapter!=null)
            {
                // The chapter is locked while the required level exceeds the star count. With an
                // Unlocklevel of 30, 30 stars unlock it and 29 keep it locked.
                isLock = chapter.Unlocklevel> TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum();
                if (isLock)
                {
                    chapterIcon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(chapter.Unlockicon, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                }
                else
                {
                    chapterIcon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(chapter.chaptericon, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                }
                chapterIcon.SetNativeSize();
                chapterIcon.gameObject.SetActive(true);
                nameText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(chapter.Name);
                // Locked chapters show only the locked icon, with no name.
                nameText.gameObject.SetActive(!isLock);
                ResetNew();
            }
            else
            {
                // A chapter with no config row counts as locked and shows no icon, so clicking it
                // only gives the locked message.
                isLock = true;
                chapterIcon.gameObject.SetActive(false);
            }
            // lockIcon and both highlights are hidden here; ResetSelected then turns the
            // highlights back on for the current chapter.
            lockIcon.gameObject.SetActive(false); 
            lightObj.SetActive(false);
            light2Obj.SetActive(false);
            ResetSelected(chapterId == storySpace.curChapterId);
        }

        public void ResetNew()
        {
            if (isLock)
            {
                newObj.SetActive(false);
            }
            else
            {
                // An unlocked chapter shows the new marker only when the illus data reports a tip
                // point for this chapter id.
                newObj.SetActive(TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.CheckStoryTipPoint(chapterId));
            }
        }



        public void ClickBtn()
        {
            if (isLock)
            {
                UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_chapterlocked"), chapterIcon.transform);
                FModBridge.ClickWrong();
            }
            else
            {
                storySpace.SelectChapter(chapterId, this);
            }
        }

        /// <summary>
        /// Turns both highlights on or off. It then plays the fade-in clip followed by idle, or the
        /// fade-out clip.
        /// </summary>
        public void ResetSelected(bool selected)
        {
            lightObj.SetActive(selected);
            light2Obj.SetActive(selected);
            if (selected == true)
            {
                FadeIn();
            }
            else
            {
                FadeOut();
            }
        }

        void FadeIn()
        {
            StartCoroutine(DoFadeIn());
        }
        void FadeOut()
        {
            anim.Play(fadeOutName);
        }


        IEnumerator DoFadeIn()
        {
            anim.Play(fadeInName);
            // Waits for the fade-in clip's full length before switching to the idle clip.
            yield return new WaitForSeconds(anim[fadeInName].length);
            anim.Play(idleName);
            yield return 0;
        }
    }
}
