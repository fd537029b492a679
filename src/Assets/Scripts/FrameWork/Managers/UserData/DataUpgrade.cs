using System.Collections.Generic;
using UDCore.UD.Unity;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// The player's kitchen tool levels, keyed by ToolsType, and, per chapter id and kitchen
    /// (ThemeSrot) id, which tool types are unlocked and which unlocks have already been shown, in
    /// the upgrade panel and in the kitchen. Every chapter and kitchen of Class_tools (and every
    /// upgrade kitchen of Class_chapter.UnlockRestaurant) has an entry, possibly empty, so callers
    /// can index [chapterId][themeId] directly.
    /// </summary>
    public class DataUpgrade : UserDataBase
    {
        /// <summary>
        /// key: ToolsType, value: level set by UpdataLv. A type not here is at its lowest ToolsLv.
        /// </summary>
        public Dictionary<string, int> toolsLv = new Dictionary<string, int>();
        /// <summary>
        /// key: chapterId, value: (key: kitchen id, value: unlocked ToolsTypes)
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> unlockToolIds = new Dictionary<string, Dictionary<string, List<string>>>();
        /// <summary>
        /// Same keys; the unlocked ToolsTypes whose unlock the upgrade panel has shown.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> playedToolIds = new Dictionary<string, Dictionary<string, List<string>>>();
        /// <summary>
        /// Same keys; the unlocked ToolsTypes whose unlock effect the kitchen has played.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> tablePlayedToolIds = new Dictionary<string, Dictionary<string, List<string>>>();

        /// <summary>
        /// key: ToolsType, value: its lowest ToolsLv in Class_tools.
        /// </summary>
        private Dictionary<string, int> _dcStartLv;
        /// <summary>
        /// key: ToolsType, value: its highest MaxLevel in Class_tools.
        /// </summary>
        private Dictionary<string, int> _dcMaxLv;
        /// <summary>
        /// ToolsTypes having a row with ShowinUpgradePanel == 1.
        /// </summary>
        private HashSet<string> _hsShowTypes;
        private bool _isKeysReady;

        public override void Init()
        {
            base.Init();
            if (toolsLv == null)
            {
                toolsLv = new Dictionary<string, int>();
            }
            if (unlockToolIds == null)
            {
                unlockToolIds = new Dictionary<string, Dictionary<string, List<string>>>();
            }
            if (playedToolIds == null)
            {
                playedToolIds = new Dictionary<string, Dictionary<string, List<string>>>();
            }
            if (tablePlayedToolIds == null)
            {
                tablePlayedToolIds = new Dictionary<string, Dictionary<string, List<string>>>();
            }
            _dcStartLv = null;
            _dcMaxLv = null;
            _hsShowTypes = null;
            _isKeysReady = false;
            CheckTableKeys();
        }

        /// <summary>
        /// key: chapterId, value: (key: kitchen id, value: unlocked ToolsTypes)
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> GetUnlockToolIds()
        {
            CheckTableKeys();
            return unlockToolIds;
        }

        /// <summary>
        /// The unlocks already shown in the upgrade panel, keyed like GetUnlockToolIds.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> GetPlayedToolIds()
        {
            CheckTableKeys();
            return playedToolIds;
        }

        /// <summary>
        /// The unlock effects already played in the kitchen, keyed like GetUnlockToolIds.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> GetTablePlayedToolIds()
        {
            CheckTableKeys();
            return tablePlayedToolIds;
        }

        /// <summary>
        /// The level of a tool type: the one UpdataLv set, else the type's lowest ToolsLv, else 0
        /// for a type Class_tools doesn't have.
        /// </summary>
        public int GetLvByToolsType(string toolsType)
        {
            int lv;
            if (toolsType != null && toolsLv.TryGetValue(toolsType, out lv))
            {
                return lv;
            }
            CheckToolsCache();
            if (toolsType != null && _dcStartLv != null && _dcStartLv.TryGetValue(toolsType, out lv))
            {
                return lv;
            }
            return 0;
        }

        /// <summary>
        /// The highest MaxLevel of the type's rows (their highest ToolsLv when no row gives one), or
        /// 0 for a type Class_tools doesn't have.
        /// </summary>
        public int GetMaxLvByToolsType(string toolsType)
        {
            int lv;
            CheckToolsCache();
            if (toolsType != null && _dcMaxLv != null && _dcMaxLv.TryGetValue(toolsType, out lv))
            {
                return lv;
            }
            return 0;
        }

        /// <summary>
        /// Records the level the server confirmed for an upgrade.
        /// </summary>
        public void UpdataLv(string toolsType, int lv)
        {
            if (string.IsNullOrEmpty(toolsType))
            {
                return;
            }
            int oldLv;
            if (!toolsLv.TryGetValue(toolsType, out oldLv) || oldLv != lv)
            {
                toolsLv[toolsType] = lv;
                UpdateData();
            }
        }

        /// <summary>
        /// Playing a level unlocks the tools of that chapter whose Unlock is that level, as
        /// DataTools.SetUnlockToolIdinKitchen does for the kitchen.
        /// </summary>
        public void SetUnlockToolId(string chapterId, int levelId)
        {
            if (Class_tools.Data == null)
            {
                return;
            }
            bool isChanged = false;
            foreach (Class_tools tool in Class_tools.Data.Values)
            {
                if (tool.Unlock == levelId && tool.ChapterId.ToString() == chapterId)
                {
                    isChanged |= AddToolId(unlockToolIds, chapterId, tool.ThemeSrot.ToString(), tool.ToolsType);
                }
            }
            if (isChanged)
            {
                UpdateData();
            }
        }

        /// <summary>
        /// Unlocks every tool whose Unlock level the player has finished in its chapter, finished
        /// tasks being read from the chapter progress as DataTools.LoadDataTools reads them. Does
        /// nothing before the chapter data exists.
        /// </summary>
        public void CheckUnlockTools()
        {
            if (Class_tools.Data == null)
            {
                return;
            }
            GameDataManager manager = TSingleBehaviour<GameDataManager>.Instance;
            if (manager == null || manager.ExUserData == null || manager.ExUserData.chapter == null)
            {
                return;
            }
            // key: chapterId, value: finished task ids
            Dictionary<int, List<int>> finishedTasks = new Dictionary<int, List<int>>();
            foreach (var data in manager.ExUserData.chapter.GetChapterDataList().Values)
            {
                List<int> taskIds = new List<int>();
                for (int i = 0; i < data.curDungeon && i < data.taskStatusList.Count && i < data.taskLists.Count; i++)
                {
                    for (int j = 0; j < data.taskStatusList[i] && j < data.taskLists[i].Count; j++)
                    {
                        taskIds.Add(data.taskLists[i][j]);
                    }
                }
                finishedTasks[data.chapterId] = taskIds;
            }

            bool isChanged = false;
            foreach (Class_tools tool in Class_tools.Data.Values)
            {
                List<int> taskIds;
                if (finishedTasks.TryGetValue(tool.ChapterId, out taskIds) && taskIds.Contains(tool.Unlock))
                {
                    isChanged |= AddToolId(unlockToolIds, tool.ChapterId.ToString(), tool.ThemeSrot.ToString(), tool.ToolsType);
                }
            }
            if (isChanged)
            {
                UpdateData();
            }
        }

        /// <summary>
        /// Marks an unlock as shown: by the upgrade panel (GetPlayedToolIds) or by the kitchen
        /// (GetTablePlayedToolIds).
        /// </summary>
        public void SetPlayedToolId(string chapterId, string themeId, string toolsType, PlayToolsType type)
        {
            Dictionary<string, Dictionary<string, List<string>>> played = type == PlayToolsType.Kitchen ? tablePlayedToolIds : playedToolIds;
            if (AddToolId(played, chapterId, themeId, toolsType))
            {
                UpdateData();
            }
        }

        /// <summary>
        /// True when every tool type the upgrade panel lists for this chapter and kitchen is at its
        /// MaxLevel, locked ones counting as not finished; a kitchen with none is finished.
        /// </summary>
        public bool CheckAllFinished(int chapterId, int themeId)
        {
            if (Class_tools.Data == null)
            {
                return true;
            }
            foreach (Class_tools tool in Class_tools.Data.Values)
            {
                if (tool.ShowinUpgradePanel == 1 && tool.ChapterId == chapterId && tool.ThemeSrot == themeId)
                {
                    if (GetLvByToolsType(tool.ToolsType) < tool.MaxLevel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True when a tool type of this chapter that the upgrade panel lists is unlocked but its
        /// unlock has not yet been shown there.
        /// </summary>
        public bool CheckRedPoint(int chapterId)
        {
            CheckTableKeys();
            CheckToolsCache();
            Dictionary<string, List<string>> themes;
            if (_hsShowTypes == null || !unlockToolIds.TryGetValue(chapterId.ToString(), out themes))
            {
                return false;
            }
            Dictionary<string, List<string>> playedThemes;
            playedToolIds.TryGetValue(chapterId.ToString(), out playedThemes);
            foreach (KeyValuePair<string, List<string>> theme in themes)
            {
                List<string> played = null;
                if (playedThemes != null)
                {
                    playedThemes.TryGetValue(theme.Key, out played);
                }
                foreach (string toolsType in theme.Value)
                {
                    if (_hsShowTypes.Contains(toolsType) && (played == null || !played.Contains(toolsType)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds toolsType under [chapterId][themeId], making the entries it needs; false if it was
        /// already there.
        /// </summary>
        private bool AddToolId(Dictionary<string, Dictionary<string, List<string>>> dic, string chapterId, string themeId, string toolsType)
        {
            if (chapterId == null || themeId == null || toolsType == null)
            {
                return false;
            }
            List<string> list = GetToolIdList(dic, chapterId, themeId);
            if (list.Contains(toolsType))
            {
                return false;
            }
            list.Add(toolsType);
            return true;
        }

        private List<string> GetToolIdList(Dictionary<string, Dictionary<string, List<string>>> dic, string chapterId, string themeId)
        {
            Dictionary<string, List<string>> themes;
            if (!dic.TryGetValue(chapterId, out themes) || themes == null)
            {
                themes = new Dictionary<string, List<string>>();
                dic[chapterId] = themes;
            }
            List<string> list;
            if (!themes.TryGetValue(themeId, out list) || list == null)
            {
                list = new List<string>();
                themes[themeId] = list;
            }
            return list;
        }

        private void AddTableKeys(string chapterId, string themeId)
        {
            GetToolIdList(unlockToolIds, chapterId, themeId);
            GetToolIdList(playedToolIds, chapterId, themeId);
            GetToolIdList(tablePlayedToolIds, chapterId, themeId);
        }

        /// <summary>
        /// Gives every chapter and kitchen of Class_tools, and every upgrade kitchen a chapter lists
        /// in UnlockRestaurant, its (empty) entries; runs once, as soon as Class_tools is loaded.
        /// </summary>
        private void CheckTableKeys()
        {
            if (_isKeysReady || Class_tools.Data == null)
            {
                return;
            }
            foreach (Class_tools tool in Class_tools.Data.Values)
            {
                AddTableKeys(tool.ChapterId.ToString(), tool.ThemeSrot.ToString());
            }
            if (Class_chapter.Data != null)
            {
                foreach (Class_chapter chapter in Class_chapter.Data.Values)
                {
                    int chapterId;
                    if (string.IsNullOrEmpty(chapter.UnlockRestaurant) || !int.TryParse(chapter.ID, out chapterId))
                    {
                        continue;
                    }
                    foreach (string restaurant in chapter.UnlockRestaurant.Split('|'))
                    {
                        int themeId;
                        if (int.TryParse(restaurant, out themeId))
                        {
                            AddTableKeys(chapterId.ToString(), themeId.ToString());
                        }
                    }
                }
            }
            _isKeysReady = true;
        }

        /// <summary>
        /// Builds the per-type lowest level, highest level and upgrade panel set once Class_tools
        /// is loaded.
        /// </summary>
        private void CheckToolsCache()
        {
            if (_dcStartLv != null || Class_tools.Data == null)
            {
                return;
            }
            Dictionary<string, int> startLv = new Dictionary<string, int>();
            Dictionary<string, int> maxLevel = new Dictionary<string, int>();
            Dictionary<string, int> maxToolsLv = new Dictionary<string, int>();
            HashSet<string> showTypes = new HashSet<string>();
            foreach (Class_tools tool in Class_tools.Data.Values)
            {
                if (tool.ToolsType == null)
                {
                    continue;
                }
                int lv;
                if (!startLv.TryGetValue(tool.ToolsType, out lv) || tool.ToolsLv < lv)
                {
                    startLv[tool.ToolsType] = tool.ToolsLv;
                }
                if (!maxLevel.TryGetValue(tool.ToolsType, out lv) || tool.MaxLevel > lv)
                {
                    maxLevel[tool.ToolsType] = tool.MaxLevel;
                }
                if (!maxToolsLv.TryGetValue(tool.ToolsType, out lv) || tool.ToolsLv > lv)
                {
                    maxToolsLv[tool.ToolsType] = tool.ToolsLv;
                }
                if (tool.ShowinUpgradePanel == 1)
                {
                    showTypes.Add(tool.ToolsType);
                }
            }
            _dcMaxLv = new Dictionary<string, int>();
            foreach (KeyValuePair<string, int> kv in maxLevel)
            {
                _dcMaxLv[kv.Key] = kv.Value > 0 ? kv.Value : maxToolsLv[kv.Key];
            }
            _hsShowTypes = showTypes;
            _dcStartLv = startLv;
        }
    }
}
