/*
 * Result of an open attempt: Fail is 0, so a default value reads as failure, followed by Success
 * and ReSuccess.
 */
namespace Assets.Scripts.UI.Data
{
    public enum EnumOpenResult
    {
        Fail = 0,
        Success,
        ReSuccess,
    }
}
