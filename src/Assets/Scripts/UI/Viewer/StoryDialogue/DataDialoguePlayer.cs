namespace Assets.Scripts.UI.Viewer.StoryDialogue
{
    /// <summary>
    /// 显示对话目标
    /// </summary>
    public class DataDialoguePlayer
    {
        /// <summary>
        /// 显示半身立绘
        /// </summary>
        public string Avatar;
        /// <summary>
        /// 动作名称
        /// </summary>
        public string[] AnimationName;
        /// <summary>
        /// 显示名称
        /// </summary>
        public string PlayerName;
        /// <summary>
        /// 高亮
        /// </summary>
        public bool IsMain;
    }
}
