/*
 * Request payload naming the scene and object ID to unlock.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.UnlockSceneObj
{
    public class Data_C2S_UnlockSceneObj : IData
    {
        public string sceneName;
        public int objID;
    }
}
