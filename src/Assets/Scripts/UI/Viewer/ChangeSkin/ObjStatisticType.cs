namespace Assets.Scripts.UI.Viewer.ChangeSkin
{
    /// <summary>
    /// What a scene object adds to its shop (Class_scene_objs_1.StatisticType).
    /// </summary>
    public enum ObjStatisticType
    {
        intimacy = 1,
        gainspeed = 2,
        lovespeed = 3,
    }
}
