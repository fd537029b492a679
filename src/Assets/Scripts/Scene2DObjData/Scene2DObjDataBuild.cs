/*
 * Scene object record extended with group, group position and payment fields.
 */
namespace Assets.Scripts.Scene2DObjData
{
    public class Scene2DObjDataBuild:Scene2DObjDataBase
    {
        public int group;
        public int groupIndex;
        public int payType;
        public int payNum; 

    }
}
