using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.KitchensPausePanel
{
    /// <summary>
    /// Pause box of a kitchen level (panel KitchensPause), opened by KitchensMainUI.ClickBtnPause.
    /// It stops game time while open and shows the level and its goal. Continue closes it; Restart
    /// and Quit leave the level through QuitGameLevel, which KitchensPanelNew reports to the server
    /// before calling back: Quit then goes back to the map, Restart opens the level again.
    /// </summary>
    public class KitchensPausePanel : UI_Panel_Base
    {
        public Text texLevel;
        public Text texDesc;
        public Text texGoal;
        public Image imgGoal;

        private int mLevelId;
        private Class_task mTaskData;
        private bool canClick;

        public int LevelId
        {
            get { return mLevelId; }
        }

        public void Init(int levelId, Class_task taskData)
        {
            mLevelId = levelId;
            mTaskData = taskData;
            canClick = true;
            Time.timeScale = 0f;

            if (texLevel != null)
            {
                // The level's name as its window (KitchensWindowPanel) gives it: the map slot, then the slot's next star.
                GameLevelManagerNew manager = GameLevelManagerNew.Instance;
                texLevel.text = manager.PosId + "-" + (TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.GetChapterDataList()[manager.ChapterID].taskStatusList[manager.PosId - 1] + 1);
            }
            if (taskData == null)
            {
                return;
            }
            if (texDesc != null && !string.IsNullOrEmpty(taskData.Language))
            {
                texDesc.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(taskData.Language);
            }
            if (Class_stagetype.Data != null && Class_stagetype.Data.ContainsKey(taskData.Level_type))
            {
                Class_stagetype stage = Class_stagetype.Data[taskData.Level_type];
                if (texGoal != null)
                {
                    texGoal.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(stage.language), taskData.Level_goal.ToString());
                }
                if (imgGoal != null)
                {
                    imgGoal.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(stage.Icon, PanelViewName.KitchensPause, typeof(Sprite), false) as Sprite;
                }
            }
        }

        public void ClickContinue()
        {
            if (canClick)
            {
                canClick = false;
                ResumeTime();
                FadeOut();
            }
        }

        public void ClickRestart()
        {
            if (canClick)
            {
                canClick = false;
                ResumeTime();
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                EventMgr.Instance.DispatchEvent(new CoreEvent<System.Action>(EnumEventType.QuitGameLevel, () =>
                {
                    GameLevelManagerNew manager = GameLevelManagerNew.Instance;
                    int levelId = manager.LevelId;
                    int chapterId = manager.ChapterID;
                    int taskType = manager.TaskType;
                    int posId = manager.PosId;
                    LeaveKitchen();
                    manager.PlayGame(levelId, chapterId, taskType, posId);
                }));
            }
        }

        public void ClickQuit()
        {
            if (canClick)
            {
                canClick = false;
                ResumeTime();
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                EventMgr.Instance.DispatchEvent(new CoreEvent<System.Action>(EnumEventType.QuitGameLevel, () =>
                {
                    LeaveKitchen();
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_ENABLE, true));
                }));
            }
        }

        /// <summary>
        /// Closing the kitchen panel also closes KitchensMainUI and this box (KitchensPanelNew's
        /// OnDestroy).
        /// </summary>
        private void LeaveKitchen()
        {
            if (mTaskData != null)
            {
                UIManager.Instance.DelUI(mTaskData.ThemeName);
            }
            UIManager.Instance.DelUI(PanelViewName.KitchensPause);
        }

        private void ResumeTime()
        {
            Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
        }

        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.KitchensPause);
        }

        private void OnDestroy()
        {
            // Closed some other way while open (the level ended under it), time must not stay
            // stopped.
            if (canClick && !mApplicationQuit)
            {
                ResumeTime();
            }
        }
    }
}
