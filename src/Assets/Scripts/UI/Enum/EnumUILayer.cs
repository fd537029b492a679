namespace Assets.Scripts.UI.Enum
{
    /// <summary>
    /// UI层级编排
    /// UICanvas
    /// 1.Background（场景Panel）
    ///     Inactive_Bottom,
    ///     Inactive_Middle,
    ///     Inactive_Top,
    /// 2.Active：  （显示Panel）
    ///      Active_Bottom,
    ///      Active_Middle,
    ///      Active_Top,
    /// 3.Dlg
    ///      Dlg_Bottom
    ///      Dlg_Middle,
    ///      Dlg_Top,
    /// 4.Notice
    ///      Notice_Bottom,
    ///      Notice_Middle,
    ///      Notice_Top,
    ///  5.Tip
    /// 
    /// </summary>
    public enum EnumUILayer
    {
        /// <summary>
        /// Layers run from -3 up to 8; a higher value presumably draws above a lower one. Dungeon
        /// and Workbench sit below Base.
        /// </summary>
        Dungeon=-3,
        Workbench =-2,
        Base = -1,
        Activities = 0,
        complete=1,
        Rookie=2,
        /// <summary>
        /// Network request loading layer, above Rookie and below Mask.
        /// </summary>
        oprationloading = 3,//网络请求 加载界面 
        Mask=4,
        Loading=5,//资源加载界面
        Splash=6,
        ChangeAni=7,
        /// <summary>
        /// Tip is the highest layer.
        /// </summary>
        Tip=8,
    }
}
