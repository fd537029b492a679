/*
 * Reply payload echoing the unlocked scene name and object ID.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.UnlockSceneObj
{
    public class Data_S2C_UnlockSceneObj : IData
    {
        public string sceneName;
        public int objID;
    }
}
