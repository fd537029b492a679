/*
 * Builds the player's achievement view by joining server achievement entries from GameDataManager
 * with the Class_achievements config. Every entry is kept by id, and one entry per showType is
 * chosen for display. LoadAchieveDatas must run first. DoAchieveDataChange then updates progress
 * and status in place on those same objects, moves the shown entry to the next stage once a stage
 * is claimed, and maintains the claimable-id list that CheckRedPoint and the TipPointAchieve event
 * report.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Event;
using UDCore;
using Assets.Scripts.GameServer.Network.UserData;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
/// <summary>
/// One achievement's config fields joined with its server progress and claim status; the same
/// instance is held in both dictionaries of DataAchieve.
/// </summary>
public class AchieveData
{
    public int achieveId;   //成就id
    public int level;
    public string content;  //描述
    public string name;     //名字
    public int achieveType; //成就类型
    public int num;         //成就参数 a
    public int param;       //成就参数 b
    public int nextAchieveId;   //下一阶段成就
    public int progress;    //达成进度 //当前
    public int status;      // 1可领 0 不可领 2 领过
    public int showType;//显示类型 根据此类型来判断该分类显示第几阶段成就
    public List<ItemFrameWork> _lstRewards = new List<ItemFrameWork>();     //奖品
}

/// <summary>
/// Data achieve.
/// </summary>
public class DataAchieve : UserDataBase
{
    /// <summary>
    /// 成就的所有信息
    /// </summary>
    private Dictionary<int, AchieveData> _dcAllAchieveData = new Dictionary<int, AchieveData>();

    /// <summary>
    /// 需要显示在successPanel上的信息
    /// </summary>
    private Dictionary<int, AchieveData> _dcShowAchieveData = new Dictionary<int, AchieveData>();

    /// <summary>
    /// 主界面红上可领取成就的id
    /// </summary>
    private List<int> _lstCanGetAchieveIds = new List<int>();


    public Dictionary<int, AchieveData> GetAchieveData()
    {
        return _dcShowAchieveData;
    }

    /// <summary>
    /// Empties all three collections first, so each call rebuilds everything from scratch.
    /// </summary>
    public void LoadAchieveDatas()
    {
        _lstCanGetAchieveIds.Clear();
        _dcAllAchieveData.Clear();
        _dcShowAchieveData.Clear();

        foreach (var item in GameDataManager.Instance.GetDataAchievement.GetAchievementInfo())
        {
            // Server entries that have no config row are skipped.
            if (Class_achievements.Data.ContainsKey(item.Value.AchievementId.ToString()))
            {
                Class_achievements tmpData = Class_achievements.Data[item.Value.AchievementId.ToString()];
                if (tmpData != null)
                {
                    AchieveData achieveData = new AchieveData();
                    achieveData.achieveId = item.Value.AchievementId;
                    achieveData.level = tmpData.Level;
                    achieveData.achieveType = tmpData.Type;
                    achieveData.num = tmpData.Para1;
                    achieveData.param = tmpData.Para2;
                    achieveData.content = tmpData.Desc;
                    achieveData.name = tmpData.Name;
                    achieveData.showType = tmpData.ShowType;
                    // Follow must be an integer string or Parse throws; DoAchieveDataChange treats
                    // 0 as having no next stage.
                    achieveData.nextAchieveId = int.Parse(tmpData.Follow);

                    //status 0 奖励不可领取 1 可领取 2 已领取
                    Struct_Burst2Int[] allReward = tmpData.Reward;
                    for (int j = 0; j < allReward.Length; j++)
                    {
                        Struct_Burst2Int reward = allReward[j];
                        ItemFrameWork item2 = new ItemFrameWork();
                        item2.itemId = reward.Key;
                        item2.itemNum = reward.Value;
                        achieveData._lstRewards.Add(item2);
                    }
                    achieveData.progress = item.Value.Progress;
                    achieveData.status = item.Value.Status;
                    // A duplicate achievement id in the server data makes Add throw.
                    _dcAllAchieveData.Add(achieveData.achieveId, achieveData);

                    //整理显示需要的数据
                    if (!_dcShowAchieveData.ContainsKey(achieveData.showType))
                    {
                        _dcShowAchieveData.Add(achieveData.showType, achieveData);
                    }
                    else
                    {
                        // For each showType, the shown entry moves to a higher level only if the
                        // shown one is claimed, or to a lower level only if the new one is
                        // unclaimed. For example, levels 3 (0), 2 (0) and 1 (2) arriving in that
                        // order end on level 2: 3 is shown first, then 2 replaces it as lower and
                        // unclaimed, then 1 is skipped because it is claimed.
                        if (_dcShowAchieveData[achieveData.showType].level < achieveData.level
                            && _dcShowAchieveData[achieveData.showType].status == 2)
                        {
                            _dcShowAchieveData[achieveData.showType] = achieveData;
                        }
                        else if(_dcShowAchieveData[achieveData.showType].level > achieveData.level
                            && achieveData.status != 2)
                        {
                            _dcShowAchieveData[achieveData.showType] = achieveData;
                        }
                    }

                    //记录可领取的成就信息
                    if( item.Value.Status == 1)
                    {
                        _lstCanGetAchieveIds.Add(item.Value.AchievementId);
                    }
                }
            }
        }
        // Rebuilds the dictionary, inserting entries in ascending showType order for the panel.
        _dcShowAchieveData = _dcShowAchieveData.OrderBy(p => p.Key).ToDictionary(o => o.Key, p => p.Value);
    }

    public void DoAchieveDataChange(ClientAchievementInfo achievementInfo)
    {
        // Ids not loaded by LoadAchieveDatas are ignored.
        AchieveData achieveData;
        _dcAllAchieveData.TryGetValue(achievementInfo.AchievementId, out achieveData);
        if (achieveData != null)
        {
            // Updates the shared instance in place, so the shown dictionary sees the new progress
            // and status as well.
            _dcAllAchieveData[achievementInfo.AchievementId].progress = achievementInfo.Progress;
            _dcAllAchieveData[achievementInfo.AchievementId].status = achievementInfo.Status;

            // A claimed stage is replaced in the shown dictionary by its next stage. That next
            // stage must already be loaded, or the lookup throws KeyNotFoundException. A
            // nextAchieveId of 0 keeps the claimed stage shown.
            if (achievementInfo.Status == 2 && achieveData.nextAchieveId != 0)
            {
                //已领取，显示数据更新为下一阶段成就
                _dcShowAchieveData[achieveData.showType] = _dcAllAchieveData[achieveData.nextAchieveId];
            }

            // The event fires only when the claimable list actually changes. It sends true when an
            // id is first added, and false when an id leaves the list even if other ids are still
            // claimable; CheckRedPoint gives the overall state.
            if (achievementInfo.Status == 1)
            {
                if (!_lstCanGetAchieveIds.Contains(achievementInfo.AchievementId))
                {
                    _lstCanGetAchieveIds.Add(achievementInfo.AchievementId);

                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointAchieve, true));
                }
            }
            else
            {
                if (_lstCanGetAchieveIds.Contains(achievementInfo.AchievementId))
                {
                    _lstCanGetAchieveIds.Remove(achievementInfo.AchievementId);
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointAchieve, false));
                }
            }
        }
    }

    public bool CheckRedPoint()
    {
        return _lstCanGetAchieveIds.Count > 0;
    }
}
}
