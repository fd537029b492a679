/*
 * Client action states valued 0 to 3 in declared order, with NoState as the default.
 */
namespace Assets.Scripts.kitchensPanelNew.Interface
{
    public enum KitchensClientActState
    {
        NoState,
        BirthMoveIn,
        WaiteService,
        GoAway
    }
}
