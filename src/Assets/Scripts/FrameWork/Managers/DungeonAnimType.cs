namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// The map animations queued for a level slot (DungeonSlot.PlayAnim) or a side slider
    /// (AnimEnd: the slider's Finished animation), kept as "chapter_pos_type".
    /// </summary>
    public enum DungeonAnimType
    {
        Unlock = 0,
        GotoFight = 1,
        First = 2,
        Second = 3,
        AnimEnd = 1,
    }
}
