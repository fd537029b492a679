namespace Assets.Scripts.UI.Viewer.Login
{
    /// <summary>
    /// The login screen's states for SplashLoading.ReChangeLRState.
    /// </summary>
    public static class LoadingLRState
    {
        public const int login = 0;
        public const int registry = 2;
    }

    /// <summary>
    /// Which text LawWarningPanel shows.
    /// </summary>
    public enum LawWarningType
    {
        ServiceProtocol = 0,
        PrivacyPolicy = 1,
    }
}
