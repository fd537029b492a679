namespace Assets.Scripts.kitchensPanelNew
{
    /// <summary>
    /// Kitchen theme ids. There is no member for 0 or 1, so a default value matches no theme.
    /// </summary>
    public enum EnumKitchensPanelType
    {
        Summer = 2,//午后酷暑
        Star = 3,//浪漫星河
        Ballet = 4,//芭蕾
        Gears = 5,//发条蒸汽
        Robot = 6,//炸鱿鱼
        Cat = 7,//喵喵喵喵
        Aquarium = 8,//水族馆
        Zen = 9,//禅意厨房
        Halloween = 10,//万圣节
        France = 11//法国
    }
}
