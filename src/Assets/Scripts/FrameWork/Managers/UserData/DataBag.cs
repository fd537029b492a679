/*
 * Keeps the player's item counts and 2D scene levels. Counts live in EncryptInt values, and a
 * plain `datas` dictionary mirrors them. Reads go through GetNumByID: items whose table row has an
 * illustration id come from the illustration debris store, and all others come from
 * `encryptDatas`. Writes go through UpdateNum (sets an absolute count) or ChangeNum (applies a
 * delta, for one item or a batch). These clamp to the table's Max, convert the ids 5000–5004 into
 * the HP id scaled by Effect_Value2, and turn the HP item into free-HP time. Init must run after
 * `datas` is filled so the encrypted container is rebuilt from it.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.FrameWork.Managers.UserData.Encrypt;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Viewer.Email;
using Assets.Scripts.Utils;
using IFix.Core;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    // 玩家仓库数据。
    public class DataBag : UserDataBase
    {
        // key = 道具ID，value = 持有数量。
        private Dictionary<string, EncryptInt> encryptDatas = new Dictionary<string, EncryptInt>();

        // key = 2DScene场景名，value = 当前场景等级。
        public Dictionary<string, int> scene2DLevs = new Dictionary<string, int>();

        // 初始化时回填到加密容器的道具数量。
        public Dictionary<string, int> datas = new Dictionary<string, int>();

        // 当前皮肤类型。
        public int nowSkinType = 0;

        // HP免费时间截止戳（秒）。
        public int freehpendtime = 0;

        // 设置当前皮肤类型。
        public int SetNowSkinType(int _nowSkinType)
        {
            // Only a real change calls UpdateData, so setting the same skin type again does
            // nothing and just returns the current value.
            if (nowSkinType != _nowSkinType)
            {
                nowSkinType = _nowSkinType;
                UpdateData();
            }

            return nowSkinType;
        }

        // 当前是否处于 HP 免费恢复期。
        private bool IsFreeHpTime
        {
            get
            {
                bool b = false;
                // A zero end time means no free period was ever granted. The comparison is strict,
                // so with an end of 1000 the period holds at 999 but is over at 1000.
                if (freehpendtime > 0 && Util.GetCurServerTime < freehpendtime)
                {
                    b = true;
                }

                return b;
            }
        }

        // 获取 HP 免费剩余时间（秒）。
        public int GetFreeHpLeaveTime
        {
            get
            {
                int time = 0;
                if (freehpendtime > 0)
                {
                    int nowtime = Util.GetCurServerTime;
                    // For example, end 1000 and now 940 gives 60 seconds. Once the end has passed
                    // the result is clamped to 0, never negative.
                    time = freehpendtime - nowtime;
                    if (time <= 0)
                    {
                        time = 0;
                    }
                }

                return time;
            }
        }

        // 初始化数据包，并把 datas 里的值回填到加密容器。
        public override void Init()
        {
            // The loop walks a snapshot of `datas` because SaveNumToDic writes back into `datas`
            // for each key while the loop runs.
            foreach (var data in datas.ToList())
            {
                SaveNumToDic(data.Key, data.Value);
            }

            // Encrypted counts are rebuilt before the base Init runs.
            base.Init();
        }

        // 按 2DScene 名字记录玩家当前关卡等级。
        public void SetLevBySceneName(string sceneName, int lev)
        {
            // 如果记录过，就更新
            if (scene2DLevs.ContainsKey(sceneName))
            {
                scene2DLevs[sceneName] = lev;
            }
            else // 否则就添加
            {
                scene2DLevs.Add(sceneName, lev);

                // Only the first record of a scene at level 1 updates the scene's last output
                // time. Updating an existing entry, even to level 1, does not.
                if (lev == 1)
                {
                    UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.sceneOutPut.UpdateLastOPTime(
                        sceneName);
                }
            }

            // UpdateData is called in both branches, even when the stored level did not actually
            // change.
            UpdateData();
        }

        // 根据 2DScene 名字查询当前等级；没有记录时默认从 1 开始。
        public int GetLevBySceneName(string sceneName)
        {
            if (scene2DLevs.ContainsKey(sceneName))
            {
                return scene2DLevs[sceneName];
            }

            // An unrecorded scene reports level 1 without adding an entry to `scene2DLevs`.
            return 1;
        }

        // 判断某个道具当前是否还能继续购买/领取。
        public bool CanBuy(int id)
        {
            bool b = true;
            int maxnum = MaxNum(id);
            // A maxnum of 0 means uncapped, which covers an empty or unparsable Max. For example,
            // with Max "3" and 3 held, the item can no longer be bought.
            if (maxnum > 0 && GetNumByID(id) >= maxnum)
            {
                b = false;
            }

            if (b)
            {
                int spid = GetSpecialID(id);
                // The ids 5000–5004 map to the HP id. They are refused while current HP is at or
                // above HpMax, whatever the item's own cap.
                if (id != spid)
                {
                    if (UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetHPNum() >=
                        GameDataManager.HpMax.GetValue)
                    {
                        b = false;
                    }
                }
            }

            return b;
        }

        // 查询道具数量，可传 int 或字符串形式的道具ID。
        // 图鉴碎片走单独分支，其余道具从加密容器里读取。
        [IDTag(0)]
        public int GetNumByID(int id)
        {
            int num = 0;

            Assets.Scripts.FrameWork.Managers.UserData.Encrypt.EncryptInt encryptInt = null;
            // Items with an illustration id are counted from the illustration debris store, not
            // from `encryptDatas`.
            int illustrationid = GetIllustrationID(id.ToString());
            if (illustrationid >= 0)
            {
                num = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Illustration.GetDebrisNumByID(illustrationid);
            }
            else
            {
                // An id with no entry yields 0, the same as a count that was removed on reaching
                // zero.
                encryptDatas.TryGetValue(id.ToString(), out encryptInt);
                if (encryptInt != null)
                {
                    num = encryptInt.GetValue;
                }
            }

            return num;
        }

        [IDTag(1)]
        public int GetNumByID(string idStr)
        {
            // An unparsable string leaves id at 0, so the lookup proceeds with item "0".
            int.TryParse(idStr, out var id);
            return GetNumByID(id);
        }

        // 某个道具允许存储的最大数量。
        public int MaxNum(int id)
        {
            int num = 0;
            // `Class_item.Data` is keyed by the string id. A missing row or empty Max returns 0,
            // which callers treat as no cap.
            if (Class_item.Data.ContainsKey(id.ToString()))
            {
                var idstr = Class_item.Data[id.ToString()].Max;
                if (!string.IsNullOrEmpty(idstr))
                {
                    int.TryParse(idstr, out num);
                }
            }

            return num;
        }

        // 直接把某个道具强制改成指定数量。
        // 普通道具会做最大值保护，HP 道具换算为免费恢复时间。
        [IDTag(0)]
        public bool UpdateNum(int id, int num)
        {
            bool b = false;
            int illustrationid = GetIllustrationID(id.ToString());
            int maxnum = MaxNum(id);
            // The cap is checked against the raw id before any special-id conversion. With Max 99,
            // a request of 120 logs an error, shows the max-item message and stores 99.
            if (maxnum > 0)
            {
                if (num > maxnum)
                {
                    UnityEngine.Debug.LogError($"ItemID = {id},存储数量：{num}超出了设置的存储上限：{maxnum}");
                    num = maxnum;
                    UIManager.Instance.ShowRollWord(UDCore.UD.Unity.TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_maxitem"));
                }
            }

            if (illustrationid >= 0)
            {
                // Illustration items return the debris store's result, and this branch does not
                // call UpdateData.
                b = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Illustration.UpdateDebrisNum(illustrationid, num);
            }
            else
            {
                // 是HP道具
                if (id == GameDataManager.HpItemID)
                {
                    // For the HP item, num is treated as a quantity of the item and converted into
                    // added free-HP time. A zero or negative num returns false.
                    b = ChangeHpAllTime(num);
                }
                else
                {
                    int spid = GetSpecialID(id);
                    if (id != spid)
                    {
                        // Special ids are stored on the HP id, scaled by the item's Effect_Value2.
                        // For example, Effect_Value2 5 and num 2 sets HP to 10, then HpMax caps
                        // it.
                        num = Class_item.Data[id.ToString()].Effect_Value2 * num;
                        id = spid;
                    }

                    if (num <= 0)
                    {
                        num = 0;
                    }

                    if (id == int.Parse(GameDataManager.HpID))
                    {
                        if (num >= GameDataManager.HpMax.GetValue)
                        {
                            num = GameDataManager.HpMax.GetValue;
                        }
                    }

                    // Always true after the clamp to 0 above, so every non-HP-item request reaches
                    // the comparison with the current count.
                    if (num >= 0)
                    {
                        int curnum = GetNumByID(id);
                        if (num != curnum)
                        {
                            bool blog = true;
                            // While free-HP time is active, a request that would lower HP is
                            // refused and the method returns false.
                            if (id == int.Parse(GameDataManager.HpID) && num < curnum && IsFreeHpTime)
                            {
                                blog = false;
                            }

                            if (blog)
                            {
                                b = true;
                                // A count of zero removes the key from both dictionaries instead
                                // of storing 0. GetNumByID still reports 0 for it.
                                if (num == 0)
                                {
                                    if (encryptDatas.ContainsKey(id.ToString()))
                                    {
                                        encryptDatas.Remove(id.ToString());
                                    }
                                    datas.Remove(id.ToString());
                                }
                                else
                                {
                                    SaveNumToDic(id.ToString(), num);
                                }
                            }
                        }
                    }
                }

                if (b)
                {
                    // Only a successful non-illustration change persists through UpdateData.
                    UpdateData();
                }
            }

            return b;
        }

        [IDTag(1)]
        public bool UpdateNum(string idStr, int num)
        {
            int.TryParse(idStr, out var id);
            return UpdateNum(id, num);
        }

        // 按“增量”方式修改道具数量。
        [IDTag(0)]
        public bool ChangeNum(int id, int changenum)
        {
            bool b = false;
            int illustrationid = GetIllustrationID(id.ToString());
            if (illustrationid >= 0)
            {
                // For illustration items the reward box is shown for any positive delta before
                // ChangeDebrisNum runs, whatever it returns.
                if (changenum > 0)
                {
                    List<RewardItemInfo> rlist = new List<RewardItemInfo>();
                    RewardItemInfo rinfo = new RewardItemInfo();
                    rinfo.id = id;
                    rinfo.count = changenum;
                    rlist.Add(rinfo);
                    UIManager.Instance.ShowGetRewardsBox(rlist);
                }

                b = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Illustration.ChangeDebrisNum(illustrationid, changenum);
            }
            else
            {
                // The Nail and Brick ids fall through with b still false, so nothing changes and
                // the call returns false.
                if (id.ToString() != GameDataManager.NailID
                    && id.ToString() != GameDataManager.BrickID)
                {
                    if (id == GameDataManager.HpItemID)
                    {
                        b = ChangeHpAllTime(changenum);
                        // Zeroing the delta keeps the reward box from showing for the HP item.
                        // UpdateData still runs when time was added.
                        changenum = 0;
                    }
                    else
                    {
                        int spid = GetSpecialID(id);
                        if (id != spid)
                        {
                            changenum = Class_item.Data[id.ToString()].Effect_Value2 * changenum;
                            id = spid;
                        }

                        {
                            int curnum = GetNumByID(id);
                            // The new total is the current count plus the delta, floored at 0. For
                            // example, holding 3 and changing by -5 gives 0, which removes the
                            // key.
                            int ex = curnum + changenum;
                            if (ex <= 0)
                            {
                                ex = 0;
                            }

                            // The cap uses the id after special-id conversion, so converted items
                            // are checked against the HP id's own Max.
                            int maxnum = MaxNum(id);
                            if (maxnum > 0)
                            {
                                if (ex > maxnum)
                                {
                                    UnityEngine.Debug.LogError($"ItemID = {id},存储数量：{ex}超出了设置的存储上限：{maxnum}");
                                    ex = maxnum;
                                    UIManager.Instance.ShowRollWord(UDCore.UD.Unity.TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_maxitem"));
                                }
                            }

                            if (ex != curnum)
                            {
                                bool blog = true;
                                if (id == int.Parse(GameDataManager.HpID)
                                    && ex < curnum && IsFreeHpTime)
                                {
                                    blog = false;
                                }

                                if (blog)
                                {
                                    b = true;
                                    // The delta is rewritten to what was actually applied, so the
                                    // reward box shows the clamped gain. For example, holding 95,
                                    // +10 with Max 99 shows 4.
                                    changenum = ex - curnum;

                                    if (ex == 0)
                                    {
                                        if (encryptDatas.ContainsKey(id.ToString()))
                                        {
                                            encryptDatas.Remove(id.ToString());
                                        }
                                        datas.Remove(id.ToString());
                                    }
                                    else
                                    {
                                        SaveNumToDic(id.ToString(), ex);
                                    }
                                }
                            }
                        }
                    }
                }

                if (b)
                {
                    // Only gains open the reward box; losses just persist.
                    if (changenum > 0)
                    {
                        List<RewardItemInfo> rlist = new List<RewardItemInfo>();
                        RewardItemInfo rinfo = new RewardItemInfo();
                        rinfo.id = id;
                        rinfo.count = changenum;
                        rlist.Add(rinfo);
                        UIManager.Instance.ShowGetRewardsBox(rlist);
                    }

                    UpdateData();
                }
            }

            return b;
        }

        [IDTag(1)]
        public bool ChangeNum(string idStr, int changenum)
        {
            int.TryParse(idStr, out var id);
            return ChangeNum(id, changenum);
        }

        // 奖励参数的两种格式：
        // 1. 字符串：itemId_count|itemId_count，例如 10001_5|10002_1
        // 2. 列表：List<RewardItem>，已经拆好 cid 和 count
        // 字符串格式解析后转发到列表重载。
        [IDTag(3)]
        public bool ChangeNum(string giftStr)
        {
            // Entries split on '_' with fewer than two parts are skipped, and parts past the
            // second are ignored. "10001_5|bad|10002_1" yields two rewards. A non-numeric part
            // makes int.Parse throw.
            if (!string.IsNullOrEmpty(giftStr))
            {
                var rewarddatas = new List<RewardItem>();
                string[] ziparr = giftStr.Split('|');
                for (int index2 = 0, length2 = ziparr.Length; index2 < length2; index2++)
                {
                    var parr = ziparr[index2].Split('_');
                    if (parr.Length >= 2)
                    {
                        var rewarditem = new RewardItem();
                        rewarditem.cid = int.Parse(parr[0]);
                        rewarditem.count = int.Parse(parr[1]);
                        rewarddatas.Add(rewarditem);
                    }
                }

                if (rewarddatas.Count > 0)
                {
                    return ChangeNum(rewarddatas);
                }
            }

            // A null or empty string, or one with no usable entries, returns false without
            // touching any counts.
            return false;
        }

        [IDTag(2)]
        public bool ChangeNum(List<RewardItem> rewarddatas)
        {
            bool b = false;

            List<int> idlist = new List<int>();
            // Illustration changes are summed per illustration id and applied in one call after
            // the loop. Two entries of 2 and 3 for the same debris become one change of 5.
            Dictionary<int, int> illustrationmap = new Dictionary<int, int>();
            if (rewarddatas != null)
            {
                for (int index = 0, length2 = rewarddatas.Count; index < length2; index++)
                {
                    int illustrationid = GetIllustrationID(rewarddatas[index].cid.ToString());
                    if (illustrationid >= 0)
                    {
                        if (!illustrationmap.ContainsKey(illustrationid))
                        {
                            illustrationmap.Add(illustrationid, 0);
                        }

                        illustrationmap[illustrationid] += rewarddatas[index].count;
                    }
                    else
                    {
                        if (rewarddatas[index].cid == GameDataManager.HpItemID)
                        {
                            // The HP item adds free-HP time, and its result overwrites the running
                            // success flag.
                            b = ChangeHpAllTime(rewarddatas[index].count);
                        }
                        else
                        {
                            int spid = GetSpecialID(rewarddatas[index].cid);
                            if (rewarddatas[index].cid != spid)
                            {
                                // Special-id entries are converted in place, so the caller's list
                                // afterwards holds the HP id and the scaled count.
                                rewarddatas[index].count = Class_item.Data[rewarddatas[index].cid.ToString()].Effect_Value2 * rewarddatas[index].count;
                                rewarddatas[index].cid = spid;
                            }

                            {
                                // The current count is re-read for each entry, so repeated ids in
                                // one batch build on each other's results.
                                int curnum = GetNumByID(rewarddatas[index].cid);
                                int ex = curnum + rewarddatas[index].count;
                                if (ex <= 0)
                                {
                                    ex = 0;
                                }
                                else if (rewarddatas[index].cid == int.Parse(GameDataManager.HpID))
                                {
                                    if (ex >= GameDataManager.HpMax.GetValue)
                                    {
                                        ex = GameDataManager.HpMax.GetValue;
                                    }
                                }

                                int maxnum = MaxNum(rewarddatas[index].cid);
                                if (maxnum > 0)
                                {
                                    if (ex > maxnum)
                                    {
                                        UnityEngine.Debug.LogError($"ItemID = {rewarddatas[index].cid},存储数量：{ex}超出了设置的存储上限：{maxnum}");
                                        ex = maxnum;
                                    }
                                }

                                if (ex != curnum)
                                {
                                    bool blog = true;
                                    if (rewarddatas[index].cid == int.Parse(GameDataManager.HpID) && ex < curnum
                                                                                                 && IsFreeHpTime)
                                    {
                                        blog = false;
                                    }

                                    if (blog)
                                    {
                                        b = true;
                                        if (ex == 0)
                                        {
                                            if (encryptDatas.ContainsKey(rewarddatas[index].cid.ToString()))
                                            {
                                                encryptDatas.Remove(rewarddatas[index].cid.ToString());
                                            }
                                            datas.Remove(rewarddatas[index].cid.ToString());
                                        }
                                        else
                                        {
                                            SaveNumToDic(rewarddatas[index].cid.ToString(), ex);
                                        }

                                        if (!idlist.Contains(rewarddatas[index].cid))
                                        {
                                            idlist.Add(rewarddatas[index].cid);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // ChangeDebrisNum runs even with an empty map. Its result counts only when no ordinary
            // item or HP time changed.
            bool b2 = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Illustration.ChangeDebrisNum(illustrationmap);
            if (!b)
            {
                b = b2;
            }

            if (b)
            {
                List<RewardItemInfo> rlist = new List<RewardItemInfo>();
                // The box lists every positive input entry, excluding the HP item, using the ids
                // and counts as converted above.
                foreach (RewardItem ri in rewarddatas)
                {
                    RewardItemInfo rinfo = new RewardItemInfo();
                    rinfo.id = ri.cid;
                    rinfo.count = ri.count;
                    if (ri.cid != GameDataManager.HpItemID && ri.count > 0)
                    {
                        rlist.Add(rinfo);
                    }
                }

                if (rlist.Count > 0)
                {
                    UIManager.Instance.ShowGetRewardsBox(rlist);
                }

                UpdateData();
            }

            return b;
        }

        public int GetIllustrationID(string id)
        {
            // -1 means the item is not an illustration item. An empty IllustrationId gives -1, and
            // "0" or an unparsable value ends as 0 and is mapped to -1. For example, "12" gives
            // 12.
            int illustrationid = -1;
            if (Class_item.Data != null)
            {
                Class_item.Data.TryGetValue(id, out var cd);
                if (cd != null)
                {
                    string illustrationidstr = cd.IllustrationId;
                    if (!string.IsNullOrEmpty(illustrationidstr))
                    {
                        int.TryParse(illustrationidstr, out illustrationid);
                        if (illustrationid == 0)
                        {
                            illustrationid = -1;
                        }
                    }
                }
            }

            return illustrationid;
        }

        private int GetSpecialID(int id)
        {
            // Ids 5000–5004 map to the parsed HP id, and any other id comes back unchanged.
            // Callers detect a special item by checking whether the returned id differs.
            if (id == 5000 || id == 5001 || id == 5002 || id == 5003 || id == 5004)
            {
                return int.Parse(GameDataManager.HpID);
            }

            return id;
        }

        // HP道具改为增加恢复时间
        private bool ChangeHpAllTime(int num)
        {
            bool b = false;
            if (num > 0)
            {
                // Added time is Effect_Value2 × num hours in seconds. For example, Effect_Value2 2
                // and num 3 gives 21600. The time stacks onto a still-running period; otherwise it
                // starts from now.
                int alltime = Class_item.Data[GameDataManager.HpItemID.ToString()].Effect_Value2 * num * 3600;
                int curtime = Util.GetCurServerTime;
                if (freehpendtime >= curtime)
                {
                    curtime = freehpendtime;
                }

                freehpendtime = curtime + alltime;
                b = true;
            }

            return b;
        }

        private void SaveNumToDic(string id, int num)
        {
            if (encryptDatas.ContainsKey(id))
            {
                // An existing EncryptInt is updated in place with Set, and a new key gets a fresh
                // one. In both cases the `datas` mirror receives the same plain value.
                encryptDatas[id].Set(num);
            }
            else
            {
                encryptDatas[id] = new EncryptInt(num);
            }
            datas[id] = num;
        }
    }
}
