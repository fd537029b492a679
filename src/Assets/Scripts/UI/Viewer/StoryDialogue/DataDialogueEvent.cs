/*
 * Holds the result of a finished dialogue; NeedTouchRookie defaults to true unless the sender sets
 * it.
 */
namespace Assets.Scripts.UI.Viewer.StoryDialogue
{
    /// <summary>
    /// 对话框结束事件
    /// </summary>
    public class DataDialogueEvent
    {
        public int FinishDialogueID;
        public bool NeedSaveState;
        public bool IsSkip;
        public bool NeedTouchRookie = true;
    }
}
