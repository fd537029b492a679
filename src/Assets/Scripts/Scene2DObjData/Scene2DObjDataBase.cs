/*
 * Plain field record describing one scene object. The Build, Normal and OutPut records extend it,
 * and it holds no logic.
 */
namespace Assets.Scripts.Scene2DObjData
{
    public class Scene2DObjDataBase
    {
        public int id;
        public string objID;
        public string icon;
        public string objDescribe;
        public string sceneName;
        public int shopLev;
        public int initType;
        public int exp;
        public string objName;
    }
}
