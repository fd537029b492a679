namespace Assets.Scripts.UI.Viewer.MainInter
{
    /// <summary>
    /// The resources whose counters roll on the main screen, by item id.
    /// </summary>
    public enum RollResType
    {
        RollGlod = 1,
        RollDiamond = 2,
        RollYellowStar = 3,
        RollHP = 4,
        RollVoucher = 9,
    }
}
