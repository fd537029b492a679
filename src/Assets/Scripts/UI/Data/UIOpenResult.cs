namespace Assets.Scripts.UI.Data
{
    /// <summary>
    /// What UIManager.ShowUI hands to its callback: how the opening went and the panel's viewer
    /// (null when it failed), which the caller casts to the panel's class.
    /// </summary>
    public class UIOpenResult
    {
        /// <summary>
        /// Fail, Success (loaded now) or ReSuccess (was already open and is brought to the top).
        /// </summary>
        public EnumOpenResult Result;

        /// <summary>
        /// The UIBase component on the opened panel.
        /// </summary>
        public UIBase BaseView;

        public UIOpenResult(EnumOpenResult result, UIBase baseView)
        {
            Result = result;
            BaseView = baseView;
        }
    }
}
