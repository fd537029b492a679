namespace Assets.Scripts.UI.Data
{
    /// <summary>
    /// What a shop area costs to open; each value is the id of the paying item in Class_item
    /// (1 gold, 2 diamond), since the cost rows cast it to an item id.
    /// </summary>
    public enum EnumBuildType
    {
        AWARD_CHOCOLATE = 1,
        AWARD_DIAMOND = 2,
    }
}
