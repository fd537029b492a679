namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 物体状态
    /// </summary>
    public enum SceneObjState
    {
        /// <summary>
        /// Empty is 0, so a default value means the object is free.
        /// </summary>
        EnumEmpty = 0,//空
        EnumUsing = 1,//使用中
    }
}
