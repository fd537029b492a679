/*
 * Check-in item states with explicit values from 0 through 4, where Done is 0 and the default.
 */
namespace Assets.Scripts.UI.Viewer.CheckIn
{
    public enum CheckInItemType
    {
        Done =0,
        CanCheck =1,
        PayCheck=2,
        FreeCheck=3,
        DontCheck=4
    }
}
