/*
 * Notification kinds, each bound to a fixed integer code rather than a sequential value.
 */
namespace Assets.Scripts.Notification
{
    public enum NotificationType
    {
        GetInfenergy = 802002,
        GetShowIncome = 801000
    }
}
