namespace Assets.Scripts.kitchensPanelNew
{
    /// <summary>
    /// Level challenge mode; Common is 0, the default value.
    /// </summary>
    public enum EnumKitChensChallengeType
    {
        Common = 0,//普通就餐
        Corpse = 1, //静止小动物
        Limitless = 2,//新春贺岁
        Party = 3, //派对
        Combo = 4, //万圣节
        Clear = 5//清空界面
    }
}
