/*
 * Tracks which story dialogues have finished, as story id mapped to a record time, and plays one
 * story at a time. Init fills the records from the server list. ShowStory checks the Class_story
 * table, sets the playing flag, stores the callbacks and opens StoryDialoguePanel.
 * OnDialogueClose, raised by ET_DIALOGUECLOSED, clears the flag, may advance a rookie step and
 * runs the finish callback. TriggerStory plays nothing and runs the given callbacks at once, while
 * CheckStory treats finished stories as absent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.Event;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.StoryDialogue;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.Utils;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameStart;
using LorroVo.Network.Proto;
using Assets.Scripts.FrameWork.Managers.Pool;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// Passed to finish callbacks. ShowStory resets the stored one to null, so the callbacks in
    /// this class receive null.
    /// </summary>
    public class DataStoryTrigger
    {
        public EnumStoryTriggerType trigger;
        public string eventparms;
    }

    public class StoryManager : TSingle<StoryManager>
    {
        const string StorySaveKey = "StoryFinishedIDs";

        /// <summary>
        /// Guard so that ShowStory refuses a second story while one is open; OnDialogueClose and
        /// Clear reset it.
        /// </summary>
        bool mIsStoryPlaying = false;
        public bool IsStoryPlaying
        {
            get { return mIsStoryPlaying; }
        }
        /// <summary>
        /// Story id mapped to its record time: recordTime from the server list, or
        /// Util.GetCurServerTime when saved locally.
        /// </summary>
        Dictionary<int, int> mFinishedIDs = new Dictionary<int, int>();


        System.Action<DataStoryTrigger> mFinishAction;
        System.Action mDialogueUIEnd;
        System.Action mDialogFadeEnd;
        DataStoryTrigger mDataStoryTrigger;

        /// <summary>
        /// Drops every callback, the playing flag and all finished records, leaving the manager
        /// empty until Init runs again.
        /// </summary>
        public void Clear()
        {
            mDialogueUIEnd = null;
            mDialogFadeEnd = null;
            mFinishAction = null;
            mDataStoryTrigger = null;
            mIsStoryPlaying = false;


            mFinishedIDs.Clear();
        }

        DataOneDialogue mStoryData;
        public DataOneDialogue CurStoryData()
        {
            return mStoryData;
        }

        public bool CheckStroyFinished(int storyid)
        {
            return mFinishedIDs.ContainsKey(storyid);
        }

        /// <summary>
        /// Returns 0 for an unfinished story, which cannot be told apart from a record whose time
        /// is 0.
        /// </summary>
        public int GetStoryFinishedTime(int storyid)
        {
            if(mFinishedIDs.ContainsKey(storyid))
            {
                return mFinishedIDs[storyid];
            }
            return 0;
        }


        /// <summary>
        /// Replaces all records. A null list leaves them empty, and a tid listed twice keeps the
        /// later entry because the indexer overwrites.
        /// </summary>
        public void Init(List<StoryInfo> datas)
        {
            mFinishedIDs.Clear();

            if (datas != null)
            {
                int count = datas.Count;
                for (int i = 0; i < count; i++)
                {
                    mFinishedIDs[datas[i].tid] = datas[i].recordTime;
                }
            }
        }

        /// <summary>
        /// Keeps the first record time; saving the same id again changes nothing.
        /// </summary>
        void SaveFinishStory(int id)
        {
            if (!mFinishedIDs.ContainsKey(id))
            {
                mFinishedIDs.Add(id, Util.GetCurServerTime);
            }
        }



        /// <summary>
        /// Ignores trigger and eventparms and calls dialogueUIEnd, dialogFadeEnd, then
        /// finishAction(null), each only when given.
        /// </summary>
        public void TriggerStory(EnumStoryTriggerType trigger, string eventparms, System.Action<DataStoryTrigger> finishAction,
            System.Action dialogueUIEnd = null, System.Action dialogFadeEnd = null)
        {
            Debug.Log("@@@暂时不触发剧情");
            if (dialogueUIEnd != null)
            {
                dialogueUIEnd();
            }

            if (dialogFadeEnd != null)
            {
                dialogFadeEnd();
            }

            if (finishAction != null)
            {
                finishAction(null);
            }
        }

        public void ShowStory(int id, System.Action<DataStoryTrigger> finishAction = null, System.Action dialogueUIEnd = null, System.Action dialogFadeEnd = null)
        {
            // A negative or unknown id skips playback and calls only finishAction(null); the two
            // UI callbacks are not run on this path.
            if (id >= 0 && Class_story.Data.ContainsKey(id))
            {
                if (mIsStoryPlaying)
                {
                    Debug.LogError("正在播放剧情，理论上应该是不能有剧情播放的，请检查配置情况！");
                    // A refused call while a story is open runs none of its callbacks.
                    return;
                }
                mIsStoryPlaying = true;
                mDataStoryTrigger = null;
                mFinishAction = finishAction;
                mDialogueUIEnd = dialogueUIEnd;
                mDialogFadeEnd = dialogFadeEnd;
                // The two false flags mean a story shown here is neither saved as finished nor
                // used to start a rookie step.
                ShowStoryDialogue(id, false, false);
            }
            else
            {
                if (finishAction != null)
                {
                    finishAction(null);
                }
            }
        }

        /// <summary>
        /// The full-screen mask stays up from here until the panel-load callback runs. The close
        /// listener is subscribed before the panel opens, so the close event cannot be missed.
        /// </summary>
        private void ShowStoryDialogue(int id, bool needSaveStatus, bool needRookie)
        {
            Debug.Log("播放剧情：" + id);
            mStoryData = new DataOneDialogue(id, needSaveStatus, needRookie);
            OverAllMaskMgr.Instance.ShowMask(true);

            if(needSaveStatus)
            {
                SaveFinishStory(id);
            }

            EventMgr.Instance.AddEventListener<DataDialogueEvent>(EnumEventType.ET_DIALOGUECLOSED, OnDialogueClose);
            UIManager.Instance.ShowUI(PanelViewName.StoryDialoguePanel, result =>
            {
                (result.BaseView as StoryDialoguePanel).InitData(mStoryData, () =>
                {

                    if (mDialogueUIEnd != null)
                    {
                        mDialogueUIEnd();
                    }

                    UIManager.Instance.HideAllUIExcept(new string[] { PanelViewName.DungeonMapPanel, PanelViewName.RollWordPanel, PanelViewName.StoryDialoguePanel });
                }, mDialogFadeEnd);

                OverAllMaskMgr.Instance.ShowMask(false);
            }, true);
        }


        private void OnDialogueClose(CoreEvent<DataDialogueEvent> e)
        {
            // Unsubscribes right away, so each ShowStoryDialogue gets exactly one close handled.
            EventMgr.Instance.RemoveEventListener<DataDialogueEvent>(EnumEventType.ET_DIALOGUECLOSED, OnDialogueClose);
            DataDialogueEvent data = e.Data;
            
            // mFinishAction is not cleared here; it is kept until the next ShowStory or Clear.
            mDialogueUIEnd = null;
            mDialogFadeEnd = null;
            mIsStoryPlaying = false;


            // A rookie step is started only when the event asks for it, the finished id is in the
            // table, and its Rookie value is nonzero; step 2 is then checked.
            if (data.NeedTouchRookie && Class_story.Data.ContainsKey(data.FinishDialogueID))
            {
                Class_story classData = Class_story.Data[data.FinishDialogueID];
                if(classData.Rookie != 0)
                {
                    TSingleBehaviour<RookieManager>.Instance.CheckRookieStep(classData.Rookie, 2);
                }
            }

            if (mFinishAction!=null)
            {
                mFinishAction(mDataStoryTrigger);
            }
        }


        public bool CheckStory(EnumStoryTriggerType trigger, string eventparms)
        {
            if (GetCurStoryID(trigger, eventparms) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A finished story counts as none: if PoolGameData returns 12 and 12 is recorded, the
        /// result is -1 and CheckStory returns false.
        /// </summary>
        private int GetCurStoryID(EnumStoryTriggerType trigger, string eventparms)
        {
            int id = PoolGameData.Instance.GetStoryID(trigger, eventparms);
            if (id >= 0 && mFinishedIDs.ContainsKey(id))
            {
                id = -1;
            }
            return id;
        }
    }
}
