/*
 * Plain record of one effect: id, skill name, type, level and value.
 */
namespace Assets.Scripts.KitchensPanelClient.EffectCounter
{
    /// <summary>
    /// 效果数据
    /// </summary>
    public class EffectData
    {
        public int id;
        public string skillName;
        public int effectType;
        public int levl;
        public int value;
    }
}
