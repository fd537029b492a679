/*
 * Names the object-pool groups.
 */
using Assets.Scripts.FrameWork.Managers.Pool;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.Pool
{
    /// <summary>
    /// 池的分组
    /// </summary>
    public enum EnumPoolGroupName
    {
        /// <summary>
        /// Only this member has an explicit value, so each later one counts up by one, which makes
        /// PoolGroup_Effect 10.
        /// </summary>
        PoolGroup_KitchenPanel = 1,
        PoolGroup_DungeonMapPanel,
        PoolGroup_3DPlayerModel,
        PoolGroup_3DEuipModel,
        PoolGroup_DungeonSlots,
        PoolGroup_UpagradePanel,
        PoolGroup_MainInterFade,
        PoolGroup_HandBook,
        PoolGroup_SevenDay,
        PoolGroup_Effect,//刷子等绘制特效
    }
}
