/*
 * Tracks daily quest slots keyed by slot id, along with the earliest cooldown among slots whose
 * status is 2. Init rebuilds both from the game-init response. A slot-changed log replaces the
 * whole slot and refreshes the open task panel. A progress-changed log edits the stored quest in
 * place and raises the daily-quest tip event. CheckFinishQuest scans the slots for one that is
 * ready to hand in.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;
using LogType = LorroVo.Network.Proto.LogType;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.UI.Viewer;
using Assets.Scripts.UI.Viewer.DailyTask;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataDailyQuestInfo : IDataBranch
    {
        /// <summary>
        /// Values are the server slot objects stored as received, so in-place edits below change
        /// these same objects.
        /// </summary>
        private Dictionary<int, DailyQuestSlotInfo> _DailyQuestInfos = new Dictionary<int, DailyQuestSlotInfo>();
        public Dictionary<int, DailyQuestSlotInfo> DailyQuestInfos
        {
            get
            {
                return _DailyQuestInfos;
            }
        }

        /// <summary>
        /// 0 means no cooldown is held.
        /// </summary>
        private int _nextUpdatetime;
        public int nextUpdatetime
        {
            get
            {
                return _nextUpdatetime;
            }
        }



        public void Init(Content.GameInit.Data_S2C_GameInit data)
        {
            var tDailyTaskProtos = data.ResponseData.dailyQuestData;
            
            _DailyQuestInfos.Clear();
            _nextUpdatetime = 0;
            foreach (var i in tDailyTaskProtos.slotInfos)
            {
                // Add throws if the init data repeats a slot id.
                _DailyQuestInfos.Add(i.slotId, i);
                // Slots with status 2 and cooldowns 500 then 300 leave 300; slots with any other
                // status are skipped.
                if (i.status == 2 && (_nextUpdatetime == 0 || i.cooldown < _nextUpdatetime))
                {
                    _nextUpdatetime = i.cooldown;
                }
            }
        }

        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LogType.LT_DailyQuestSlotChanged)
            {
                var tResInfo = entry.DailyQuestSlotChanged.slotInfo;

                // A slot with status 2 sets the time when none is held, or lowers an existing time.
                if (tResInfo.status == 2 && (_nextUpdatetime == 0 || tResInfo.cooldown < _nextUpdatetime)) 
                {
                    _nextUpdatetime = tResInfo.cooldown;
                }

                // Adds or replaces the slot. The held time is only ever set or lowered here, never
                // raised.
                _DailyQuestInfos[tResInfo.slotId] = tResInfo;

                // The panel is told about the slot only when GetUI returns it, that is, while it
                // exists.
                var tWindow = UIManager.Instance.GetUI(PanelViewName.DailyTaskPanel);
                if(tWindow != null) 
                {
                    (tWindow as DailyTaskPanel).ResetItem(tResInfo.slotId); //每次刷新task状态都会通知
                }

                Debug.Log("更新的每日任务:" + tResInfo.slotId + ":" + tResInfo.status);
            }
            else if(entry.Type == LogType.LT_DailyQuestInfoChanged)
            {
                var tLog = entry.DailyQuestInfoChanged; //进度改变
                // Only slots already held are edited; an unknown slot id is only logged.
                if (_DailyQuestInfos.ContainsKey(tLog.slotId)) 
                {
                    _DailyQuestInfos[tLog.slotId].questInfo.progress = tLog.progress;
                    _DailyQuestInfos[tLog.slotId].questInfo.status = tLog.status;
                    // Raised on every progress change, whatever the new status is.
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointDailyQuest, true));
                }
                else 
                {
                    Debug.LogError("每日任务的状态改变接到了在当前任务里不存在的任务的Tid。");
                }
            }
        }

        /// <summary>
        /// Returns on the first matching slot, and returns false when no slots are held.
        /// </summary>
        public bool CheckFinishQuest()
        {
            foreach (var i in DailyQuestInfos) 
            {
                if(i.Value.status == 1 && i.Value.questInfo.status == (int)QuestStatus.QS_COMPLETED) //Slot都为已开始且Quest为已完成
                {
                    return true;
                }
            }
            return false;
        }

        public void Dispose()
        {
            // Later calls throw once the dictionary is null.
            _DailyQuestInfos = null;
        }
    }
}
