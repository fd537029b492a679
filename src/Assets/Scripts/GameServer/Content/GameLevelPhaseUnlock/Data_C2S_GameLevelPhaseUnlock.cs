/*
 * Request payload: the chapter, and in tageId the phase to unlock, which the command sends as
 * phaseId.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock
{
    public class Data_C2S_GameLevelPhaseUnlock : IData
    {
        public int chapterId;
        public int tageId;

		public Data_C2S_GameLevelPhaseUnlock()
        {
        }
    }
}
