using UnityEngine;


namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 重新打开打开的窗口类型枚举
    /// </summary>
    public enum PlayToolsType
    {
        /// <summary>
        /// 升级操作界面
        /// </summary>
        UpgradePanel = 1,
        /// <summary>
        /// 后厨操作界面
        /// </summary>
        Kitchen
    }
}
