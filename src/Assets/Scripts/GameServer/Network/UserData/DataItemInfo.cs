using System.Collections.Generic;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// Item counts keyed by item tid, currencies included. The change logs carry the new count,
    /// not a difference, so each one replaces the stored count.
    /// </summary>
    public class DataItemInfo : IDataBranch
    {
        // Currency ids, as used by the reward and roll panels (GetRewardPanel, KitchensPanelNew)
        // and the Class_item icons in Scene2DBuildingPanel.
        private const int GoldID = 1;
        private const int DiamondID = 2;
        private const int YellowStarID = 3;
        private const int HPID = 4;
        private const int NailID = 7;
        private const int BrickID = 8;
        private const int VoucherID = 9;

        private Dictionary<int, int> mItemCounts = new Dictionary<int, int>();

        // HP saved by the last ResetLastHPNum. Callers reset it just before sending a request
        // that may give HP, and the reward panels then roll from it up to the new HP.
        private int mLastHPNum;

        public void Init(Data_S2C_GameInit data)
        {
            mItemCounts.Clear();
            foreach (ItemInfo info in data.ResponseData.itemData)
            {
                mItemCounts[info.tid] = info.count;
            }
            mLastHPNum = GetHPNum();
        }

        public void UpdateData(LogEntry entry)
        {
            ItemInfo info = null;
            if (entry.Type == LogType.LT_ItemChanged && entry.ItemChanged != null)
            {
                info = entry.ItemChanged.itemInfo;
            }
            else if (entry.Type == LogType.LT_StatItemChanged && entry.StatItemChanged != null)
            {
                info = entry.StatItemChanged.itemInfo;
            }

            if (info != null)
            {
                mItemCounts[info.tid] = info.count;
            }
        }

        /// <summary>
        /// 获取道具数量，没有时为0
        /// </summary>
        public int GetItemCount(int tid)
        {
            int count;
            mItemCounts.TryGetValue(tid, out count);
            return count;
        }

        public int GetGoldNum()
        {
            return GetItemCount(GoldID);
        }

        public int GetDiamondNum()
        {
            return GetItemCount(DiamondID);
        }

        public int GetYellowStarNum()
        {
            return GetItemCount(YellowStarID);
        }

        public int GetHPNum()
        {
            return GetItemCount(HPID);
        }

        public int GetNailNum()
        {
            return GetItemCount(NailID);
        }

        public int GetBrickNum()
        {
            return GetItemCount(BrickID);
        }

        public int GetVoucherNum()
        {
            return GetItemCount(VoucherID);
        }

        /// <summary>
        /// HP as it was at the last ResetLastHPNum (or at init), kept while later logs change HP.
        /// </summary>
        public int GetLastHPNum()
        {
            return mLastHPNum;
        }

        /// <summary>
        /// Saves the current HP as the last HP.
        /// </summary>
        public void ResetLastHPNum()
        {
            mLastHPNum = GetHPNum();
        }

        public void Dispose()
        {
            mItemCounts.Clear();
            mLastHPNum = 0;
        }
    }
}
