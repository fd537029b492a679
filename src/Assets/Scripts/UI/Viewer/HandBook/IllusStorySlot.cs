/*
 * Shows one story entry for the current chapter in the handbook's story section. Init looks up the
 * chapter's story config by storySpace.curChapterId. A special slot uses the chapter's special
 * story; a normal slot uses the story field chosen by its index and stays locked until
 * StoryManager reports that story finished. ResetInfo loads the icon, special image and title and
 * applies the lock visuals and new marker, or hides the slot when there is no story. Clicking an
 * unlocked slot plays the story, marks it played for the chapter and refreshes the chapter slot's
 * new marker.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class IllusStorySlot : MonoBehaviour
    {
        /// <summary>
        /// Picks which of the chapter's four stories a normal slot shows: 0 to 3 map to StoryId1 to
        /// StoryId4, and any other value hides the slot.
        /// </summary>
        public int index;
        [HideInInspector]
        public int storyId;
        [HideInInspector]
        public int finishTime;
        public bool isSpecial;

        public Image icon;
        public Image specialIcon;
        public Button btn;
        public GameObject newObj;
        public Text title;
        public GameObject playIcon;
        public GameObject textBox;
        public Scrollbar scrollBar;

        public HandBook_StorySpace storySpace;
        [HideInInspector]
        public bool isLock;

        Class_handbookstory handbookStoryMap;

        private void Awake()
        {
            btn.onClick.AddListener(ClickBtn);
        }

        private void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickBtn);
        }

        public void Init()
        {
            handbookStoryMap = Class_handbookstory.Data[storySpace.curChapterId.ToString()];
            if (handbookStoryMap != null)
            {
                this.gameObject.SetActive(true);
                if (isSpecial)
                {
                    ResetInfo(handbookStoryMap.SpecialStoryId, handbookStoryMap.SpecialStoryIcon);
                }
                else
                {
                    switch (index)
                    {
                        case 0:
                            // isLock is set before ResetInfo because the lock visuals and the new
                            // marker applied there read it.
                            isLock = !StoryManager.Instance.CheckStroyFinished(handbookStoryMap.StoryId1);
                            ResetInfo(handbookStoryMap.StoryId1, handbookStoryMap.StoryIcon1);
                            break;
                        case 1:
                            isLock = !StoryManager.Instance.CheckStroyFinished(handbookStoryMap.StoryId2);
                            ResetInfo(handbookStoryMap.StoryId2, handbookStoryMap.StoryIcon2);
                            break;
                        case 2:
                            isLock = !StoryManager.Instance.CheckStroyFinished(handbookStoryMap.StoryId3);
                            ResetInfo(handbookStoryMap.StoryId3, handbookStoryMap.StoryIcon3);
                            break;
                        case 3:
                            isLock = !StoryManager.Instance.CheckStroyFinished(handbookStoryMap.StoryId4);
                            ResetInfo(handbookStoryMap.StoryId4, handbookStoryMap.StoryIcon4);
                            break;
                        default:
                            SetDisable(false);
                            break;
                    }
                }
            }
            else
            {
                SetDisable(false);
            }
        }

        private void ResetInfo(int storyid,string iconRes)
        {
            // A story id of 0 or an empty icon path means this position has no story, so the slot
            // is hidden.
            if (!storyid.Equals(0) && !string.IsNullOrEmpty(iconRes))
            {
                storyId = storyid;
                icon.sprite = PoolManager.Instance.Spawn(iconRes, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                // SetNativeSize resizes the image to the sprite's pixel size, so each icon keeps
                // its own dimensions.
                icon.SetNativeSize();
                if(specialIcon != null)
                {
                    // The special image always comes from the chapter's SpecialStoryIcon2,
                    // whichever story this slot shows.
                    string specialIconPath = Class_handbookstory.Data[storySpace.curChapterId.ToString()].SpecialStoryIcon2;
                    specialIcon.sprite = PoolManager.Instance.Spawn(specialIconPath, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                    specialIcon.SetNativeSize();
                }
                ResetLockInfo();
                if (title != null)
                {
                    // Unlike the other tables used here, Class_story is indexed by the integer id,
                    // not by its string form.
                    Class_story data = Class_story.Data[storyId];
                    if (data != null)
                    {
                        title.text = LanguageManager.Instance.GetLanguageStr(data.StoryTips);
                    }
                    else if(textBox != null)
                    {
                        // With no story config the title cannot be filled, so the text box is
                        // hidden instead.
                        textBox.SetActive(false);
                    }
                }

                if(isLock)
                {
                    newObj.SetActive(false);
                }
                else
                {
                    // An unlocked story shows the new marker until the chapter's tip data records
                    // it as played.
                    newObj.SetActive(!GameDataManager.Instance.ExUserData.illus.GetStoryTipData(storySpace.curChapterId)[storyId].isPlayed);
                }
            }
            else
            {
                SetDisable(false);
            }
            // finishTime is read after either branch, using whatever storyId the slot holds at
            // that point.
            finishTime = StoryManager.Instance.GetStoryFinishedTime(storyId);
        }

        /// <summary>
        /// A locked entry hides the play icon and text box and sets the scrollbar handle size to 0;
        /// an unlocked one shows them and fills the handle to 1.
        /// </summary>
        private void ResetLockInfo()
        {
            if(playIcon != null)
            {
                playIcon.SetActive(!isLock);
            }

            if(textBox != null)
            {
                textBox.SetActive(!isLock);
            }

            if(scrollBar != null)
            {
                scrollBar.size = isLock ? 0 : 1;
            }

            if (specialIcon != null)//如果有特殊图片配置，icon本身是锁，而specialicon是解锁后的图片。所以所有状态都不跟随父物体改变颜色(去掉灰色)
            {
                specialIcon.gameObject.SetActive(!isLock);
                icon.material = null;
            }
            else
            {
                icon.material = isLock ? storySpace.grayMaterial : null;
            }
        }

        /// <summary>
        /// The scrollbar is toggled along with the slot; every call here passes false, which hides
        /// both.
        /// </summary>
        private void SetDisable(bool show)
        {
            this.gameObject.SetActive(show);
            if (scrollBar != null)
            {
                scrollBar.gameObject.SetActive(show);
            }
        }

        /// <summary>
        /// A locked entry only shows a message at the slot and plays the error sound. An unlocked
        /// click plays the click audio, starts the story, clears the new marker and records the
        /// story as played for the chapter.
        /// </summary>
        public void ClickBtn()
        {
            if(isLock)
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_customerstorylocked"), this.transform);
                FModBridge.ClickWrong();
                return;
            }
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            StoryManager.Instance.ShowStory(storyId);
            newObj.SetActive(false);
            GameDataManager.Instance.ExUserData.illus.DoIllusStoryChange(storySpace.curChapterId, storyId);
            if(storySpace.storyChapterSlot != null)
            {
                storySpace.storyChapterSlot.ResetNew();
            }
        }
    }
}
