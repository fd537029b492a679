namespace Assets.Scripts.UI.Viewer.SevenDayQuest
{
    /// <summary>
    /// A seven-day quest's status, as the server sends it.
    /// </summary>
    public enum EnumSevenDayStatus
    {
        NOT_COMPLETED = 0,
        COMPLETED = 1,
        GOT = 2,
    }
}
