using System.Collections.Generic;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// Finished tutorial guides (rookie ids) and the level tasks whose in-level guide is done.
    /// Stories in guideData are handled by StoryManager, not here.
    /// </summary>
    public class DataGuideInfo : IDataBranch
    {
        // guideId → step last reported for it.
        private Dictionary<int, int> mGuides = new Dictionary<int, int>();
        private HashSet<int> mTaskIds = new HashSet<int>();

        /// <summary>
        /// Id of the level just won, set by KitchensSettle. DungeonMapPanel then checks that
        /// level's map guides. 0 means no level has been finished since login.
        /// </summary>
        public int finishLevGuide;

        public void Init(Data_S2C_GameInit data)
        {
            mGuides.Clear();
            mTaskIds.Clear();
            finishLevGuide = 0;

            GuideData guideData = data.ResponseData.guideData;
            foreach (GuideInfo info in guideData.guideInfos)
            {
                mGuides[info.guideId] = info.step;
            }
            foreach (int taskId in guideData.taskList)
            {
                mTaskIds.Add(taskId);
            }
        }

        /// <summary>
        /// No change log is routed here. Guides change only through AddFinishedGuide.
        /// </summary>
        public void UpdateData(LogEntry entry)
        {
        }

        /// <summary>
        /// Records a guide the server accepted. A taskId of 0 means the guide was not tied to a
        /// level.
        /// </summary>
        public void AddFinishedGuide(int guideId, int step, int taskId)
        {
            mGuides[guideId] = step;
            if (taskId != 0)
            {
                mTaskIds.Add(taskId);
            }
        }

        public bool CheckHasGuided(int id)
        {
            return mGuides.ContainsKey(id);
        }

        public bool CheckHasTaskID(int taskId)
        {
            return mTaskIds.Contains(taskId);
        }

        public void Dispose()
        {
            mGuides.Clear();
            mTaskIds.Clear();
            finishLevGuide = 0;
        }
    }
}
