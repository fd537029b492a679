using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// Plain record for one skin slot's display; it holds fields only and applies no lock or
    /// category rule itself.
    /// </summary>
    public class DataSkinSlot : UIData
    {
        /// <summary>
        /// 棋子是否被锁
        /// </summary>
        public bool isLock = false;

        /// <summary>
        /// 棋子的名字
        /// </summary>
        public string name;

        /// <summary>
        /// 棋子的ICON
        /// </summary>
        public string icon;

        /// <summary>
        /// 类型，主要用于分类  0主界面的棋子 1商店中出售的棋子
        /// </summary>
        public int management = 0;

        /// <summary>
        /// 对应的场景物品名字
        /// </summary>
        public string objName;
    }
}
