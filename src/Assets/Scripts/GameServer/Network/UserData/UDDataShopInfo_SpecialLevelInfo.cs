/*
 * Holds special levels grouped by chapter and rebuilds them from server change logs. Each
 * SpecialLevelInfo has a levelId that is split on underscores into chapter, type and position. The
 * entries become ClientSpecialLevel objects, whose time is the creation time plus a configured
 * duration. UpdateData replaces the whole set on each change log and then has the scene's
 * order-guest handler re-create its players, so the scene root must exist by then. Init creates
 * the dictionary and has to run before UpdateData or GetSLevsByShopID.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;
using UnityEngine;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataSpecialLevelInfo : IDataBranch
    {
        private Dictionary<int, List<ClientSpecialLevel>> dicSLevels;
        private List<SpecialLevelInfo> lastInfos;
        /// <summary> 下一次数据的更新时间 </summary>
        public int NextUpdateTime;

        public void Dispose()
        {
        }

        /// <summary>
        /// Allocates fresh, empty collections, discarding anything held before.
        /// </summary>
        public void Init(Data_S2C_GameInit data)
        {
            dicSLevels = new Dictionary<int, List<ClientSpecialLevel>>();
            lastInfos = new List<SpecialLevelInfo>();
            dicSLevels.Clear();

            foreach (SpecialLevelInfo info in lastInfos)
            {
                string[] tempIDs = info.levelId.Split('_');

                int chapt = int.Parse(tempIDs[0]);
                int type = int.Parse(tempIDs[1]);
                int pos = int.Parse(tempIDs[2]);

                if (dicSLevels.ContainsKey(chapt))
                {
                    dicSLevels[chapt].Add(new ClientSpecialLevel(info.taskId, info.customerId, chapt, type, pos, info.createTime));
                }
                else
                {
                    List<ClientSpecialLevel> clientSpecialLevels = new List<ClientSpecialLevel>();
                    clientSpecialLevels.Add(new ClientSpecialLevel(info.taskId, info.customerId, chapt, type, pos, info.createTime));
                    dicSLevels.Add(chapt, clientSpecialLevels);
                }
            }
        }

        /// <summary>
        /// Returns the stored list itself, or null rather than an empty list when the chapter has
        /// no special levels.
        /// </summary>
        public List<ClientSpecialLevel> GetSLevsByShopID(int id)
        {
            List<ClientSpecialLevel> getList = null;
            dicSLevels.TryGetValue(id, out getList);
            return getList;
        }

        private void AddSpeLevInfo(SpecialLevelInfo info)
        {
        }

        private void ReMoveSpeLevInfo(SpecialLevelInfo info)
        {
        }

        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LorroVo.Network.Proto.LogType.LT_SpecialLevelDataChanged)
            {
                Debug.Log("特殊关卡数据更新。");
                // A change log replaces all chapters rather than merging into them.
                dicSLevels.Clear();

                SpecialLevelDataChangedLog msg = entry.SpecialLevelDataChanged;
                // NextUpdateTime and lastInfos are taken straight from the message.
                NextUpdateTime = msg.specData.nextUpdateTime;
                lastInfos = msg.specData.specInfos;
                foreach (SpecialLevelInfo info in msg.specData.specInfos)
                {                  
                    // levelId is read as chapter_type_pos, for example "3_1_2" giving chapter 3,
                    // type 1, position 2; fewer than three parts throws IndexOutOfRangeException
                    // and non-numeric parts throw FormatException.
                    string[] tempIDs = info.levelId.Split('_');

                    int chapt = int.Parse(tempIDs[0]);
                    int type = int.Parse(tempIDs[1]);
                    int pos = int.Parse(tempIDs[2]);

                    if (dicSLevels.ContainsKey(chapt))
                    {
                        dicSLevels[chapt].Add(new ClientSpecialLevel(info.taskId, info.customerId, chapt, type, pos, info.createTime));
                    }
                    else
                    {
                        List<ClientSpecialLevel> clientSpecialLevels = new List<ClientSpecialLevel>();
                        clientSpecialLevels.Add(new ClientSpecialLevel(info.taskId, info.customerId, chapt, type, pos, info.createTime));
                        dicSLevels.Add(chapt, clientSpecialLevels);
                    }
                }
                // Runs only after every chapter list is rebuilt, so the re-created guests see the
                // new data.
                Assets.Scripts.Scene2D.SceneRoot.instance.OrderGuestHandle.ReInsPlayer();
            }
        }

    }

    public class ClientSpecialLevel
    {
        public int taskID;
        public int guestID;
        public int chapt;
        public int type;
        public int pos;
        public int createrTime;

        public ClientSpecialLevel(int _taskID, int _guestID, int _chapt, int _type, int _pos, int _createrTime)
        {
            taskID = _taskID;
            guestID = _guestID;
            chapt = _chapt;
            type = _type;
            pos = _pos;
            // createrTime holds the sum rather than the raw creation time: createTime 1000 with a
            // SpecialTaskDuration of 600 stores 1600.
            createrTime = _createrTime + Class_gameparameter.Data["SpecialTaskDuration"].Value;
        }


    }
}
