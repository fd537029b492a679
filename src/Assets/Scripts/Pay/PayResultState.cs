/*
 * Payment outcomes: Succeed is 0, Fail is -1 and Cancel is -2; with no modifier, the enum is
 * internal to its assembly.
 */
namespace Assets.Scripts.Pay
{
    enum PayResultState
    {
        Succeed,
        Fail    = -1,
        Cancel  = -2,
    }
}
