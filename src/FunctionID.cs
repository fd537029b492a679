/// <summary>
/// Explicit function numbers in the 100s and SpecialTask at 201, declared out of value order.
/// </summary>
public enum FunctionID
{
    SignIn = 101,
    Achievement = 102,
    DailyMission = 103,
    SevenDayMission = 104,
    handbook = 105,
    SpecialTask = 201,
    NotiveGift = 106,
    Upgrade = 107,
    ShopInterFace = 108,
    Piggy = 109,
    InfEnergy = 113,
    ChangeScene = 114,
    Advert = 115,
}
