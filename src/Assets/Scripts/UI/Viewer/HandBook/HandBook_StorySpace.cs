/*
 * Story page of the handbook. InitData takes chapter ids from the Class_handbookstory keys and
 * selects the first. Each new chapter selection highlights its slot and calls ResetStoryData. That
 * method re-runs Init on the fixed story slots, checks whether every slot is unlocked and shows
 * either the completed or the initial photo. When all slots are unlocked, the special slot is
 * unlocked too and a finish date is shown.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    /// <summary>
    /// 故事图鉴面板
    /// </summary>
    public class HandBook_StorySpace : HandBook_BaseSpace
    {
        public Material grayMaterial;
        public Text timeText;
        public GameObject arrowUp;
        public GameObject arrowDown;

        public AutoScrollView chapterScrollView; //章节滚动框

        public IllusStorySlot sepcialStorySlot;
        public Image imagePhoto;
        /// <summary>
        /// These slots are assigned in the inspector and re-initialised for every chapter. Their
        /// isLock and finishTime values drive the completion check.
        /// </summary>
        public List<IllusStorySlot> _lstStorySlots = new List<IllusStorySlot>();
        [HideInInspector] public int curChapterId; //当前选中章节Id
        [HideInInspector] public StoryChapterSlot storyChapterSlot;//当前的章节格子
        private int chapterInPageNum; //滚动条最大显示的章节数
        /// <summary>
        /// Holds the finishTime of the last unlocked slot in list order, which is converted with
        /// Util.GetDateTimeFrom1970Ticks.
        /// </summary>
        private int finishTime;

        private List<int> _lstChapterIds = new List<int>();

        public override void SetLocalParam()
        {
            chapterInPageNum = 4;
        }

        public override void InitData()
        {
            _lstChapterIds.Clear();
            foreach (string id in Class_handbookstory.Data.Keys)
            {
                _lstChapterIds.Add(int.Parse(id));
            }
            LoadChapterSlot();
            StoryChapterSlot slot = chapterScrollView._lstViewSlot[0] as StoryChapterSlot;
            SelectChapter(_lstChapterIds[0], slot);
        }

        /// <summary>
        /// 载入章节
        /// </summary>
        public void LoadChapterSlot()
        {
            chapterScrollView.Init(_lstChapterIds.Count, 0);
            arrowUp.SetActive(_lstChapterIds.Count >= chapterInPageNum);
            arrowDown.SetActive(_lstChapterIds.Count >= chapterInPageNum);
        }

        /// <summary>
        /// 重置故事模块
        /// </summary>
        public void ResetStoryData(int chapterId)
        {
            // This starts true and any locked slot clears it, so an empty slot list counts as
            // complete.
            bool isComplete = true;
            foreach (IllusStorySlot slot in _lstStorySlots)
            {
                slot.Init();
                if(slot.isLock)
                {
                    isComplete = false;
                }
                else
                {
                    finishTime = slot.finishTime;
                }
            }
            // The row is looked up by curChapterId rather than the chapterId argument, and
            // SelectChapter sets the two equal first.
            Class_handbookstory data = Class_handbookstory.Data[curChapterId.ToString()];
            string picStr = isComplete ? data.OpenPhoto : data.InitialPhoto;
            imagePhoto.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(picStr, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
            imagePhoto.SetNativeSize();

            // The date text is hidden while any slot is locked, and the special slot's lock is the
            // inverse of completion.
            timeText.gameObject.SetActive(isComplete);
            sepcialStorySlot.isLock = !isComplete;
            sepcialStorySlot.Init();
            if (isComplete)
            {
                DateTime dateTime = Util.GetDateTimeFrom1970Ticks(finishTime);
                string year = dateTime.Year.ToString();
                // Month and day are zero-padded, so month 3 and day 5 become "03" and "05", joined
                // to the year with spaces.
                string month = dateTime.Month < 10 ? "0" + dateTime.Month.ToString() : dateTime.Month.ToString();
                string day = dateTime.Day < 10 ? "0" + dateTime.Day.ToString() : dateTime.Day.ToString();
                timeText.text = year + " " + month + " " + day;
            }
        }

        public List<int> GetChapterIds()
        {
            return _lstChapterIds;
        }

        /// <summary>
        /// Selecting the current chapter again is ignored. Since curChapterId starts at 0, a
        /// chapter with id 0 would not load on the first selection.
        /// </summary>
        public void SelectChapter(int chapterId, StoryChapterSlot chapterSlot)
        {
            if (curChapterId != chapterId)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                curChapterId = chapterId;
                if (storyChapterSlot != null) storyChapterSlot.ResetSelected(false);
                storyChapterSlot = chapterSlot;
                storyChapterSlot.ResetSelected(true);
                ResetStoryData(curChapterId);
            }
        }
    }
}
