namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// Ids of the three boosters picked in the level window, in the order of Class_task.Item_Canuse
    /// (4001 no burning, 4002 income bonus, 4003 no cooldown). The names are older than the
    /// boosters.
    /// </summary>
    public enum ItemDefineId
    {
        ItemAddStep = 4001,
        ItemChangeBall = 4002,
        ItemCrossBall = 4003
    }
}
