/*
 * Fills one chapter entry in the food handbook's scrolling list and reacts to taps on it. Reset
 * gets the chapter id for its row from the owning food space and works out the lock state from the
 * yellow star count. It then sets the icon, name, new marker and highlight. ClickBtn passes
 * unlocked chapters back to the food space, and ResetSelected plays the matching fade animation.
 */
using Assets.Scripts.FrameWork.Managers;
using System.Collections;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    using Component;
    using UnityEngine.UI;
    public class FoodChapterSlot : UIScrollSlot
    {
        public Image chapterIcon;
        public Image lockIcon;
        public Button btn;
        public Text nameText;
        public GameObject newObj;

        public GameObject lightObj;
        public GameObject light2Obj;

        public HandBook_FoodSpace foodSpace;
        public string fadeInName;
        public string fadeOutName;
        public string idleName;
        public Color lockColor;
        public Color unlockColor;

        [HideInInspector]
        public Animation anim;
        [HideInInspector]
        public bool isLock;
        [HideInInspector]
        public int indexId;
        [HideInInspector]
        public int chapterId;

        /// <summary>
        /// The Animation component is fetched here rather than assigned in the Inspector, and every
        /// fade call depends on it.
        /// </summary>
        private void Awake()
        {
            anim = GetComponent<Animation>();
            btn.onClick.AddListener(ClickBtn);
        }

        private void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickBtn);
        }

        public override void Reset(int index)
        {
            indexId = index;
            chapterId = foodSpace.GetChapterIds()[indexId];
            Class_chapter chapterData = Class_chapter.Data[chapterId.ToString()];
            if (chapterData != null)
            {
                // A chapter unlocks once the star count reaches its level: with Unlocklevel 30, 29
                // stars leave it locked and 30 stars open it.
                isLock = chapterData.Unlocklevel > GameDataManager.Instance.GetDataItem.GetYellowStarNum();
                chapterIcon.sprite = PoolManager.Instance.Spawn(chapterData.tableicon, PanelViewName.HandBookPanel, typeof(Sprite), false) as Sprite;
                chapterIcon.SetNativeSize();
                chapterIcon.color = isLock ? lockColor : unlockColor;
                chapterIcon.gameObject.SetActive(true);
                nameText.text = LanguageManager.Instance.GetLanguageStr(chapterData.Name);
                nameText.gameObject.SetActive(!isLock);
                ResetNew();
            }
            else
            {
                isLock = true;
                chapterIcon.gameObject.SetActive(false);
            }
            lockIcon.gameObject.SetActive(isLock);

            lightObj.SetActive(false);
            light2Obj.SetActive(false);
            // The highlight and fade follow whether this chapter is the one the food space
            // currently has selected.
            ResetSelected(chapterId == foodSpace.curChapterId);
        }

        /// <summary>
        /// Locked chapters never show the new marker; unlocked ones ask the illustration data
        /// whether this chapter has a pending food tip.
        /// </summary>
        public void ResetNew()
        {
            if (isLock)
            {
                newObj.SetActive(false);
            }
            else
            {
                newObj.SetActive(GameDataManager.Instance.ExUserData.illus.CheckFoodTipPoint(chapterId));
            }
        }

        public void ClickBtn()
        {
            if (isLock)
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_chapterlocked"), chapterIcon.transform);
                FModBridge.ClickWrong();
                return;
            }
            foodSpace.SelectChapter(chapterId, this);
        }

        public void ResetSelected(bool selected)
        {
            lightObj.SetActive(selected);
            light2Obj.SetActive(selected);
            if (selected)
            {
                FadeIn();
            }
            else
            {
                FadeOut();
            }
        }

        private void FadeIn()
        {
            StartCoroutine(DoFadeIn());
        }

        private void FadeOut()
        {
            anim.Play(fadeOutName);
        }

        /// <summary>
        /// Plays the fade-in clip, waits for its full length, then switches to the idle clip so a
        /// selected slot keeps animating.
        /// </summary>
        IEnumerator DoFadeIn()
        {
            anim.Play(fadeInName);
            yield return new WaitForSeconds(anim[fadeInName].length);
            anim.Play(idleName);
            yield return 0;
        }
    }
}
