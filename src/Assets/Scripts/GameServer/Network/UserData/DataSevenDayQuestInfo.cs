/*
 * Keeps the seven-day quest records, keyed by quest tid, plus the event start time. Init and the
 * LT_SevenDayDataChanged log both rebuild the whole dictionary. LT_SevenDayQuestChanged replaces
 * or adds a single quest. Each log update then notifies GameDataManager's sevenDayQuest so
 * dependent state refreshes.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Network.UserData
{
    // 七日任务信息
    public class DataSevenDayQuestInfo : IDataBranch
    {
        //七日任务信息
        private Dictionary<int, ClientSevenDayQuestInfo> mSevenDayQuestInfos = new Dictionary<int, ClientSevenDayQuestInfo>();
        private int mStartTime;

        // 游戏初始化活动数据
        public void Init(Data_S2C_GameInit data)
        {
            // Clearing first keeps a repeated Init from colliding with old keys in Add.
            mSevenDayQuestInfos.Clear();
            mStartTime = data.ResponseData.sdgData.startTime;
            foreach (SevenDayQuestInfo _Info in data.ResponseData.sdgData.questInfos)
            {
                ClientSevenDayQuestInfo _ClientInfo = new ClientSevenDayQuestInfo(_Info);
                // Add throws ArgumentException if the payload lists the same tid twice.
                mSevenDayQuestInfos.Add(_Info.tid, _ClientInfo);
            }
        }

        // 更新数据
        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LogType.LT_SevenDayDataChanged)
            {
                SevenDayDataChangedLog _Log = entry.SevenDayDataChanged;
                mSevenDayQuestInfos.Clear();
                mStartTime = _Log.sdgData.startTime;
                foreach (SevenDayQuestInfo _Info in _Log.sdgData.questInfos)
                {
                    ClientSevenDayQuestInfo _ClientInfo = new ClientSevenDayQuestInfo(_Info);
                    mSevenDayQuestInfos.Add(_Info.tid, _ClientInfo);
                }
                // The reload runs after the dictionary and start time are fully replaced, so it
                // reads the new set.
                GameDataManager.Instance.ExUserData.sevenDayQuest.LoadSevenDayQuestDatas();
            }

            // This is not an else-if, but an entry has one Type, so at most one block runs.
            if (entry.Type == LogType.LT_SevenDayQuestChanged)
            {
                SevenDayQuestChangedLog _Log = entry.SevenDayQuestChanged;
                // The log fields are copied into a SevenDayQuestInfo so it goes through the same
                // ClientSevenDayQuestInfo constructor as a full refresh.
                SevenDayQuestInfo _Info = new SevenDayQuestInfo();
                _Info.tid = _Log.tid;
                _Info.progress = _Log.progress;
                _Info.status = _Log.status;


                ClientSevenDayQuestInfo _ClientSevenDayQuestInfo = new ClientSevenDayQuestInfo(_Info);

                // The stored entry is replaced as a whole; no fields from the old object are
                // merged.
                if (mSevenDayQuestInfos.ContainsKey(_Info.tid))
                {
                    //更新通知
                    mSevenDayQuestInfos[_Info.tid] = _ClientSevenDayQuestInfo;
                }
                else
                {
                    //添加
                    mSevenDayQuestInfos.Add(_Info.tid, _ClientSevenDayQuestInfo);
                }

                GameDataManager.Instance.ExUserData.sevenDayQuest.DoSevenDayQuestDataChange(_ClientSevenDayQuestInfo);
            }

        }
        //七日任务信息
        public Dictionary<int, ClientSevenDayQuestInfo> GetSevenDayQuestInfo()
        {
            // Returns the live dictionary, so callers see later updates.
            return mSevenDayQuestInfos;
        }

        public int GetStartTime()
        {
            return mStartTime;
        }


        public void Dispose()
        {
            mSevenDayQuestInfos.Clear();
            mSevenDayQuestInfos = null;
        }
    }
}
