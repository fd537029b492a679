/*
 * Tracks progress in the collection book: the owned piece count per entry, which entries have a
 * recorded reward, and a collected flag per entry. Piece counts live in two maps that SaveNumToDic
 * keeps in step: the string-keyed debris map and an EncryptInt map that every read uses. Until
 * Init copies debris across, every count reads as 0. Required counts and the list of entries that
 * give no reward are parsed once, lazily, from Class_illustration.Data. Unlock checks compare
 * owned counts with required counts or look up the reward list, and piece or collect changes
 * dispatch ET_DEBRIS_CHANGE with the entry ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers.UserData.Encrypt;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 图鉴 数据...
    /// </summary>
    public class DataIllustration : UserDataBase
    {
        /// <summary>
        /// 获得的奖励ID...
        /// </summary>
        public List<int> awardsids = new List<int>();
        /// <summary>
        /// 碎片ID 和 当前拥有数量...
        /// </summary>
        public Dictionary<string, int> debris = new Dictionary<string, int>();

        /// <summary>
        /// Runtime piece counts are read and written here; debris is copied into this map by
        /// Init, and SaveNumToDic writes each count back to debris.
        /// </summary>
        Dictionary<string, EncryptInt> encryptdebriss = new Dictionary<string, EncryptInt>();
        /// <summary>
        /// Collected flag per entry ID in string form. An absent key reads as false in
        /// GetCollectByID.
        /// </summary>
        public Dictionary<string, bool> isCollects = new Dictionary<string, bool>();

        /// <summary>
        /// 解析得来的碎片ID 和 需要数量的 对应数据...
        /// </summary>
        private Dictionary<int, EncryptInt> mNeedDebrisNum;

        /// <summary>
        /// 特殊图鉴不奖励的ID列表
        /// </summary>
        private List<int> noAwardList;

        public override void Init()
        {
            // Iterates a copy of debris because SaveNumToDic writes back into debris on each pass.
            foreach (var item in debris.ToList())
            {
                SaveNumToDic(item.Key, item.Value);
            }
            base.Init();
        }

        /// <summary>
        /// Write path for piece counts. It updates or creates the EncryptInt for id and mirrors the
        /// plain value into debris, so both maps hold the same value for id afterward.
        /// </summary>
        private void SaveNumToDic(string id, int num)
        {
            if (encryptdebriss.ContainsKey(id))
            {
                encryptdebriss[id].Set(num);
            }
            else
            {
                encryptdebriss[id] = new EncryptInt(num);
            }
            debris[id] = num;
        }

        /// <summary>
        /// 获得 碎片ID 和 需要数量的 对应数据...
        /// </summary>
        /// <returns></returns>
		private Dictionary<int, EncryptInt> NeedDebrisNum()
        {
            // The map is built on the first call and cached after that. noAwardList is filled in
            // the same pass, which is why GetNoAwardList calls this method first.
            if (mNeedDebrisNum == null)
            {
                mNeedDebrisNum = new Dictionary<int, EncryptInt>();
                noAwardList = new List<int>();

                foreach (var item in Class_illustration.Data)
                {
                    //碎片ID...
                    int debrisKey = 0;
                    // An ID that does not parse leaves debrisKey at 0, so all such rows share key
                    // 0 and the last one read wins.
                    int.TryParse(item.Value.ID, out debrisKey);
                    //碎片数值...
                    int num = 0;
                    // Piece rules, traced: an empty Piece gives 1. "0" or an unparseable value
                    // gives 0, which is then raised to 1. "5" gives 5. A negative value is stored
                    // as 0, which CheckGetAwards treats as already rewarded.
                    if (string.IsNullOrEmpty(item.Value.Piece))
                    {
                        num = 1;
                    }
                    else
                    {
                        int.TryParse(item.Value.Piece, out num);
                    }
                    //检查数据合理性...
                    if (num == 0)
                    {
                        num = 1;
                    }
                    else if (num < 0)
                    {
                        num = 0;
                    }

                    mNeedDebrisNum[debrisKey] = new EncryptInt(num);

                    // Entries with Notice equal to 1 go on the no-award list, and their unlock
                    // state follows only their piece count.
                    if (item.Value.Notice == 1)
                    {
                        noAwardList.Add(debrisKey);
                    }
                }
            }

            return mNeedDebrisNum;
        }

        /// <summary>
        /// 获得不奖励的ID列表...
        /// </summary>
        private List<int> GetNoAwardList()
        {
            NeedDebrisNum();

            return noAwardList;
        }

        /// <summary>
        /// 检查ID是否为不奖励的特殊图鉴，需解锁后数据直接无视，无需修改存储数据...
        /// </summary>
        private bool CheckIsNoAward(int id)
        {
            return GetNoAwardList().Contains(id);
        }

        /// <summary>
        /// 获得指定ID需要的碎片数量...
        /// </summary>
        /// <param name="id">Identifier.</param>
        public int GetNeedDebrisNumByID(int id)
        {
            EncryptInt encNum = null;

            // IDs absent from the table default to needing 1 piece.
            int trueNum = 1;

            if (NeedDebrisNum().TryGetValue(id, out encNum))
            {
                trueNum = encNum.GetValue;
            }

            return trueNum;
        }

        /// <summary>
        /// 检查解锁状态...
        /// </summary>
        [IFix.Core.IDTag(0)]
        public bool CheckUnlockStatus(int id)
        {
            bool status = false;

            // For ordinary entries a recorded reward unlocks at once, while no-award entries skip
            // this step. In both cases owning enough pieces also unlocks: with a need of 5 and no
            // reward recorded, owning 3 gives false and owning 5 gives true.
            if (!CheckIsNoAward(id))
            {
                status = CheckGetAwards(id);
            }

            if (!status)
            {
                status = GetDebrisNumByID(id) >= GetNeedDebrisNumByID(id);
            }

            return status;
        }

        /// <summary>
        /// 检查解锁状态...
        /// </summary>
        [IFix.Core.IDTag(1)]
        public bool CheckUnlockStatus(string idstr)
        {
            if (!string.IsNullOrEmpty(idstr))
            {
                int id = 0;
                // A non-empty string that does not parse is checked as ID 0.
                int.TryParse(idstr, out id);
                return CheckUnlockStatus(id);
            }
            return false;
        }

        /// <summary>
        /// 强制解锁...
        /// </summary>
        public void ForceUnlock(int id)
        {
            // Entries that are already unlocked are left alone. Otherwise the count is set to
            // exactly the required amount, which then passes the count check in CheckUnlockStatus.
            if (!CheckUnlockStatus(id))
            {
                UpdateDebrisNum(id, GetNeedDebrisNumByID(id));
            }
        }

        /// <summary>
        /// 检查是否获得奖励...
        /// </summary>
        public bool CheckGetAwards(int id)
        {
            int needCount = 0;

            EncryptInt encNum = null;

            // needCount stays 0 both for IDs missing from the table and for rows whose Piece was
            // negative, and both count as rewarded. For a missing ID, GetNeedDebrisNumByID reports
            // 1 instead.
            if (NeedDebrisNum().TryGetValue(id, out encNum))
            {
                needCount = encNum.GetValue;
            }

            if (needCount == 0)
            {
                return true;
            }

            // No-award entries ignore awardsids, and their reward state follows the piece count
            // instead.
            if (CheckIsNoAward(id))
            {
                return GetDebrisNumByID(id) >= GetNeedDebrisNumByID(id);
            }

            return awardsids.Contains(id);
        }

        /// <summary>
        /// 添加获得奖励的图片...
        /// </summary>
        /// <param name="data">Data.</param>
        [IFix.Core.IDTag(0)]
        public bool AddGetAwardsIDs(string data)
        {
            bool change = false;

            if (!string.IsNullOrEmpty(data))
            {
                //得到data里面的所有ids...
                string[] datas = data.Split('|');

                int size = datas.Length;

                for (int i = 0; i < size; i++)
                {
                    int temp = 0;
                    // Each '|'-separated part that fails to parse is added as 0. For "3|x|3", 3
                    // and 0 are each added once, and UpdateData runs once if anything was new.
                    int.TryParse(datas[i], out temp);

                    if (!awardsids.Contains(temp))
                    {
                        change = true;
                        awardsids.Add(temp);
                    }
                }
                if (change)
                {
                    UpdateData();
                }
            }

            return change;
        }

        /// <summary>
        /// 添加获得奖励的图片...
        /// </summary>
        /// <param name="data">Data.</param>
        [IFix.Core.IDTag(1)]
        public bool AddGetAwardsIDs(params int[] data)
        {
            bool change = false;

            if (data != null)
            {
                //得到data里面的所有ids...
                int size = data.Length;

                for (int i = 0; i < size; i++)
                {
                    // IDs already in awardsids are skipped. A null array returns false without
                    // calling UpdateData.
                    if (!awardsids.Contains(data[i]))
                    {
                        change = true;
                        awardsids.Add(data[i]);
                    }
                }
                if (change)
                {
                    UpdateData();
                }
            }
            return change;
        }

        /// <summary>
        /// 获得指定碎片id的当前数量...
        /// </summary>
        public int GetDebrisNumByID(int id)
        {
            int num = 0;

            EncryptInt encNum = null;

            // Reads only the encrypted map, keyed by the decimal string of id. An ID that was
            // never stored reads as 0.
            if (encryptdebriss.TryGetValue(id.ToString(), out encNum))
            {
                num = encNum.GetValue;
            }

            return num;
        }

        /// <summary>
        /// 更新指定碎片的数...
        /// </summary>
        public bool UpdateDebrisNum(int id, int num)
        {
            bool change = false;

            // Counts of 0 or less are ignored here, so this method cannot bring an entry to 0.
            // ChangeDebrisNum can.
            if (num > 0) //不允许数量小于等于0
            {
                int oldnum = GetDebrisNumByID(id);

                if (num != oldnum)
                {
                    change = true;
                    SaveNumToDic(id.ToString(), num);
                }
            }

            // UpdateData and the change event fire only when the stored value actually differs.
            if (change)
            {
                UpdateData();
                SendDataChangeEvent(id);
            }

            return change;
        }

        /// <summary>
        /// 改变碎片...
        /// </summary>
        [IFix.Core.IDTag(1)]
        public bool ChangeDebrisNum(int id, int changenum)
        {
            bool change = false;

            int num = GetDebrisNumByID(id);

            int newnum = num + changenum;

            // Sums below zero clamp to 0, so owning 2 and changing by -5 stores 0. A change that
            // leaves the value the same, such as -1 on an entry already at 0, returns false and
            // fires nothing.
            if (newnum <= 0)
            {
                newnum = 0; //碎片不允许小于0
            }

            if (newnum != num)
            {
                change = true;
                SaveNumToDic(id.ToString(), newnum);
            }

            if (change)
            {
                UpdateData();
                SendDataChangeEvent(id);
            }

            return change;
        }

        public bool ChangeDebrisNumMultiply(Dictionary<int, int> changeDic)
        {
            // The dictionary overload sends one event per changed entry but never calls
            // UpdateData, so this wrapper calls it once for the whole batch.
            bool change = ChangeDebrisNum(changeDic);
            if (change)
            {
                UpdateData();
            }

            return change;
        }

        [IFix.Core.IDTag(2)]
        internal bool ChangeDebrisNum(Dictionary<int, int> changeDic)
        {
            bool change = false;

            // Applies each key's delta with the same clamp-to-0 rule as the single-ID overload. A
            // null dictionary returns false.
            if (changeDic != null)
            {
                foreach (var item in changeDic)
                {
                    int num = GetDebrisNumByID(item.Key);

                    int newnum = num + item.Value;

                    if (newnum <= 0)
                    {
                        newnum = 0; //碎片不允许小于0
                    }

                    if (newnum != num)
                    {
                        change = true;
                        SaveNumToDic(item.Key.ToString(), newnum);
                        SendDataChangeEvent(item.Key);
                    }
                }
            }

            return change;
        }

        /// <summary>
        /// 改变碎片...
        /// </summary>
        [IFix.Core.IDTag(0)]
        public bool ChangeDebrisNum(string data, int changenum)
        {
            bool change = false;

            if (!string.IsNullOrEmpty(data))
            {
                //得到data里面的所有ids...
                string[] datas = data.Split('|');

                int size = datas.Length;

                for (int i = 0; i < size; i++)
                {
                    int temp = 0;
                    // Every ID in the '|'-separated list gets the same delta, and parts that do
                    // not parse act on ID 0.
                    int.TryParse(datas[i], out temp);

                    int num = GetDebrisNumByID(temp);

                    int newnum = num + changenum;
                    if (newnum <= 0)
                    {
                        newnum = 0; //碎片不允许小于0
                    }

                    if (newnum != num)
                    {
                        change = true;
                        SaveNumToDic(temp.ToString(), newnum);
                        SendDataChangeEvent(temp);
                    }
                }
                // Events go out per changed ID inside the loop, but UpdateData runs only once
                // after it.
                if (change)
                {
                    UpdateData();
                }
            }
            return change;
        }

        /// <summary>
        /// 碎片变化时广播...
        /// </summary>
        private void SendDataChangeEvent(int id)
        {
            // Listeners receive the entry ID as the event payload.
            Event.EventMgr.Instance.DispatchEvent(new Event.CoreEvent<int>(Event.EnumEventType.ET_DEBRIS_CHANGE, id));
        }

        /// <summary>
        /// 改变是否被收集...
        /// </summary>
        public void ChangeCollect(int id, bool state)
        {
            // Does nothing when the flag already matches, so setting false on an ID that was never
            // collected stores nothing.
            if (GetCollectByID(id) != state)
            {
                isCollects[id.ToString()] = state;

                UpdateData();
                SendDataChangeEvent(id);
            }
        }

        /// <summary>
        /// 获得指定ID的状态...
        /// </summary>
        public bool GetCollectByID(int id)
        {
            bool iscollect = false;
            isCollects.TryGetValue(id.ToString(), out iscollect);
            return iscollect;
        }
    }
}
