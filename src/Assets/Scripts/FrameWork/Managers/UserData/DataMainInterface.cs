using System.Collections.Generic;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// One resource count to roll on the main interface's resource bar: from startNum, the count
    /// before the gain, up to endNum, the count after it.
    /// </summary>
    public class RollResInfo
    {
        //item id: 1 gold, 2 diamonds, 3 yellow stars, 4 HP, 9 vouchers
        public int id;
        public int startNum;
        public int endNum;
    }

    /// <summary>
    /// The resource gains waiting to roll on the main interface, one per item id, until it shows
    /// them and clears them.
    /// </summary>
    public class DataMainInterface : UserDataBase
    {
        /// <summary>
        /// key: item id (RollResInfo.id)
        /// </summary>
        public Dictionary<int, RollResInfo> rollRes = new Dictionary<int, RollResInfo>();

        public override void Init()
        {
            base.Init();
            if (rollRes == null)
            {
                rollRes = new Dictionary<int, RollResInfo>();
            }
        }

        /// <summary>
        /// key: item id (RollResInfo.id). The entries are the ones kept here, so a change made to
        /// one is kept too.
        /// </summary>
        public Dictionary<int, RollResInfo> GetRollResInfo()
        {
            return rollRes;
        }

        /// <summary>
        /// A new id is kept as given. For an id already waiting, the roll keeps its startNum and
        /// runs to the new endNum, so gains of 1000 to 1300 then 1300 to 1600 roll 1000 to 1600,
        /// and adding back the entry GetRollResInfo returned only takes its new endNum.
        /// </summary>
        public void AddRollRes(RollResInfo info)
        {
            if (info == null)
            {
                return;
            }
            RollResInfo old;
            if (rollRes.TryGetValue(info.id, out old) && old != null)
            {
                old.endNum = info.endNum;
            }
            else
            {
                rollRes[info.id] = info;
            }
            UpdateData();
        }

        public void ClearRollRes()
        {
            if (rollRes.Count > 0)
            {
                rollRes.Clear();
                UpdateData();
            }
        }
    }
}
