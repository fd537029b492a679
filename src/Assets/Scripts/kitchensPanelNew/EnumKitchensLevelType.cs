/*
 * Kitchen level kinds numbered 1 to 4, so 0 is not a named kind.
 */
namespace Assets.Scripts.kitchensPanelNew
{
    public enum EnumKitchensLevelType
    {
        Gold = 1,
        Like = 2,
        Food = 3,
        Double = 4
    }
}
