/*
 * Records purchase timestamps per shop item id, persisting each change with UpdateData. Each
 * AddItem call appends one timestamp, so repeated buys of one id accumulate. GetBuyNumExpand both
 * counts and prunes: it deletes every timestamp outside the queried window.
 */
using System.Collections.Generic;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class DataShop : UserDataBase
    {
        public Dictionary<string, List<int>> HaveBuyItems = new Dictionary<string, List<int>>();
        /// <summary>
        /// Duplicates are allowed and the result is always true.
        /// </summary>
        public bool AddItem(string id, int time)
        {
            if (!HaveBuyItems.ContainsKey(id))
            {
                List<int> times = new List<int>();
                HaveBuyItems.Add(id, times);
            }

            HaveBuyItems[id].Add(time);
            UpdateData();
            return true;
        }

        /// <summary>
        /// Drops the whole history for the id, and saves only when something was removed.
        /// </summary>
        public bool RemoveItem(string id)
        {
            bool b = false;
            if (HaveBuyItems.ContainsKey(id))
            {
                b = true;
                HaveBuyItems.Remove(id);
            }
            if (b)
            {
                UpdateData();
            }
            return b;
        }
        //返回某物品在时间段内的已购买数量
        public int GetBuyNumExpand(string id, int startTime, int endTime)
        {
            bool b = false;
            int count = 0;
            if (HaveBuyItems.ContainsKey(id))
            {
                List<int> times = HaveBuyItems[id];
                // The i-- after each RemoveAt re-checks the element that shifted into that slot.
                // Both bounds are inclusive. Example: window 100 to 200 with times 50, 150 and 250
                // removes 50 and 250, counts 150, returns 1 and leaves only 150 stored.
                for (int i = 0; i < times.Count; i++)
                {
                    if (times[i] < startTime)
                    {
                        b = true;
                        times.RemoveAt(i);
                        i--;
                    }else if (times[i] > endTime)
                    {
                        b = true;
                        times.RemoveAt(i);
                        i--;
                    }
                    else
                    {
                        count++;
                    }
                }
                
            }
            if (b)
            {
                UpdateData();
            }
            return count;
        }
    }
}
