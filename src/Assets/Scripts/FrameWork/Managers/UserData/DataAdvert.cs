/*
 * Holds advert state for the UI: counters copied from GameDataManager's advert data, one slot per
 * Class_advertisement row, and candidate map-ad positions per chapter and map parsed from
 * Class_mapdapos. LoadAdvertDatas must run before GetMapAdData, which reads the position table it
 * builds. The Do…Change methods later overwrite the counters and recompute the flags and slot
 * states without reloading config.
 */
using System;
using System.Globalization;
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Event;
using UDCore;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
/// <summary>
/// One reward slot. Index is its 1-based position in config order, and isDone is set when that
/// index is within the current ad count.
/// </summary>
public class AdvertSlotData
{
    public int index;
    public int adId;
    public ItemFrameWork item;
    public bool isDone;
}
/// <summary>
/// One placed map ad. The show flag, reward, icon and cd come from the Class_mapad row for id; pos
/// comes from the chapter and map's position list.
/// </summary>
public class MapAdData
{
    public int id;
    public int chapterId;
    public int mapIndex;
    public Vector3 pos;
    public bool isShowAd;
    public ItemFrameWork reward;
    public string rewardIcon;
    public int cd;
}

public class DataAdvert:UserDataBase
{
    private int mCurAdNumber;
    private int mCoolDownTime;
    private int mLevelAdNumber;
    private int mSignAdNumber;
    private int mResetTime;
    private int mAdNum;
    private bool canDoLevelAd;
    private bool canDoSignAd;

    private Dictionary<int, AdvertSlotData> _dcAdvertSlotData = new Dictionary<int, AdvertSlotData>();

    private Dictionary<int, Dictionary<int, List<Vector3>>> _dcMapAdPos = new Dictionary<int, Dictionary<int, List<Vector3>>>();
    private int mapAdId;
    private int mapAdCooldown;

    public int GetAdNum()
    {
        return mAdNum;
    }

	public int GetCurAdNumber()
	{
		return mCurAdNumber;
	}

	public int GetCoolDownTime()
	{
		return mCoolDownTime;
	}

    public int GetLevelAdNumber()
    {
        return mLevelAdNumber;
    }

    public int GetSignAdNumber()
    {
        return mSignAdNumber;
    }

    public bool CanDoLevelAd()
    {
        return canDoLevelAd;
    }

    public bool CanDoSignAd()
    {
        return canDoSignAd;
    }

	public int GetResetTime()
	{
		return mResetTime;
	}

	public Dictionary<int, AdvertSlotData> GetAdvertSlotData()
	{
		return _dcAdvertSlotData;
	}

    public int GetMapAdId()
    {
        return mapAdId;
    }

    public int GetMapAdCooldown()
    {
        return mapAdCooldown;
    }

    public Dictionary<int, Dictionary<int, List<Vector3>>> GetMapAdPosData()
    {
        return _dcMapAdPos;
    }

    public void LoadAdvertDatas()
	{
		_dcAdvertSlotData.Clear();
        _dcMapAdPos.Clear();

        mCurAdNumber = GameDataManager.Instance.GetDataAdvert.GetCurAdNumber();
		mCoolDownTime= GameDataManager.Instance.GetDataAdvert.GetCoolDownTime();
		mLevelAdNumber = GameDataManager.Instance.GetDataAdvert.GetLevelAdNumber();
        mSignAdNumber = GameDataManager.Instance.GetDataAdvert.GetSignAdNumber();
        mapAdId = GameDataManager.Instance.GetDataAdvert.GetMapAdId();
        mapAdCooldown = GameDataManager.Instance.GetDataAdvert.GetMapAdCooldown();

        // Each flag is true while the used count is below its configured limit; for example, 2
        // used against a limit of 3 allows one more.
        canDoLevelAd = mLevelAdNumber < Class_gameparameter.Data["doublecoin_time"].Value;    //如果返回的关卡广告次数小于配置表里填的次数
        canDoSignAd = mSignAdNumber < Class_gameparameter.Data["SignAdsRewardTimes"].Value;
        mResetTime = GameDataManager.Instance.GetDataAdvert.GetResetTime();
        // Slots are numbered 1..n in Class_advertisement.Data.Values order, and the first
        // mCurAdNumber of them are done. With 5 rows and a count of 2, slots 1 and 2 are done, and
        // mAdNum ends as 5.
        int i = 0;
        foreach (Class_advertisement data in Class_advertisement.Data.Values)
		{
			++i;
			AdvertSlotData info = new AdvertSlotData();
			info.index = i;
            info.item = new ItemFrameWork();
            info.adId = data.AdId;
            info.item.itemId = data.AdReward.Key;
			info.item.itemNum = data.AdReward.Value;
			info.isDone = i <= mCurAdNumber;
			// Keyed by adId, so two rows sharing an adId make Add throw.
			_dcAdvertSlotData.Add(info.adId, info);
		}
		mAdNum = i;

        //地图广告位置初始化
        foreach (Class_mapdapos data in Class_mapdapos.Data.Values)
        {
            // Pos holds "x_y" pairs separated by '|', parsed with the invariant culture, so
            // "1.5_2|3_4" gives (1.5,2,0) and (3,4,0). Only the first row for each chapter and map
            // pair is used.
            if (!_dcMapAdPos.ContainsKey(data.Chapterid))
            {
                Dictionary<int, List<Vector3>> tmpDic2 = new Dictionary<int, List<Vector3>>();
                List<Vector3> tmpVL = new List<Vector3>();

                string[] positions = data.Pos.Split('|');
                for (int p = 0; p < positions.Length; p++)
                {
                    string[] pos = positions[p].Split('_');
                    Vector3 tmpV = new Vector3();
                    tmpV.x = float.Parse(pos[0], CultureInfo.InvariantCulture);
                    tmpV.y = float.Parse(pos[1], CultureInfo.InvariantCulture);
                    tmpV.z = 0;
                    tmpVL.Add(tmpV);
                }
                
                tmpDic2.Add(data.Mapid, tmpVL);
                _dcMapAdPos.Add(data.Chapterid, tmpDic2);
            }
            else if (!_dcMapAdPos[data.Chapterid].ContainsKey(data.Mapid))
            {
                List<Vector3> tmpVL = new List<Vector3>();
                string[] positions = data.Pos.Split('|');
                for (int p = 0; p < positions.Length; p++)
                {
                    string[] pos = positions[p].Split('_');
                    Vector3 tmpV = new Vector3();
                    tmpV.x = float.Parse(pos[0], CultureInfo.InvariantCulture);
                    tmpV.y = float.Parse(pos[1], CultureInfo.InvariantCulture);
                    tmpV.z = 0;
                    tmpVL.Add(tmpV);
                }
                _dcMapAdPos[data.Chapterid].Add(data.Mapid, tmpVL);
            }
        }
    }

    /// <summary>
    /// Throws KeyNotFoundException if the chapter or map has no position list or mapAdId has no
    /// Class_mapad row. The cd comes from that row, not from mapAdCooldown.
    /// </summary>
    public MapAdData GetMapAdData(int chapterid, int mapid)
    {
        MapAdData tmpData = new MapAdData() { id = mapAdId, chapterId = chapterid, mapIndex = mapid };

        // Random.Range with int arguments excludes the upper bound, so any stored position can be
        // picked. The list has at least one entry, because Split never returns an empty array.
        int index = UnityEngine.Random.Range(0, _dcMapAdPos[chapterid][mapid].Count);//获得一个随机位置

        tmpData.pos = new Vector3(_dcMapAdPos[chapterid][mapid][index].x, _dcMapAdPos[chapterid][mapid][index].y, _dcMapAdPos[chapterid][mapid][index].z);
        tmpData.isShowAd = Class_mapad.Data[mapAdId].Advertisenment == 1;
        tmpData.reward = new ItemFrameWork();
        tmpData.reward.itemId = Class_mapad.Data[mapAdId].AdReward.Key;
        tmpData.reward.itemNum = Class_mapad.Data[mapAdId].AdReward.Value;
        tmpData.rewardIcon = Class_mapad.Data[mapAdId].Showicon;
        tmpData.cd = Class_mapad.Data[mapAdId].Cd;
        return tmpData;
    }

	/// <summary>
	/// Only the level-ad flag is recomputed here; the sign-ad flag changes through
	/// DoSignAdDataChange.
	/// </summary>
	public void DoAdDataChange(int adNum, int coolDown, int levelAdNum, int nextTime)
	{
		mCurAdNumber = adNum;
		mCoolDownTime = coolDown;
		mLevelAdNumber = levelAdNum;
		mResetTime = nextTime;
        canDoLevelAd = mLevelAdNumber < Class_gameparameter.Data["doublecoin_time"].Value;
        foreach (var item in _dcAdvertSlotData.Values)
		{
			// Same rule as in LoadAdvertDatas: with a count of 3, slots 1 to 3 are done.
			item.isDone = item.index <= mCurAdNumber;
		}
        // TipPointAdvert is dispatched with true on every call, whatever the new counts.
        EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointAdvert, true));
    }

    /// <summary>
    /// Stores the next map ad id and cooldown; GetMapAdData uses the new id on its next call.
    /// </summary>
    public void DoMapAdChange(int adId, int cooldown)
    {
        mapAdId = adId;
        mapAdCooldown = cooldown;
    }

    public void DoSignAdDataChange(int signAdNum)
    {
        mSignAdNumber = signAdNum;
        canDoSignAd = mSignAdNumber < Class_gameparameter.Data["SignAdsRewardTimes"].Value;
    }
}
}
