/*
 * Progress steps in quarters, numbered 0 to 3 from Progress_100 down to Progress_25, with None as
 * -1.
 */
namespace Assets.Scripts.KitchensPanelClient.Client
{
    public enum EnumProgressType
    {
        None = -1,
        Progress_100 = 0,
        Progress_75,
        Progress_50,
        Progress_25
    }
}
