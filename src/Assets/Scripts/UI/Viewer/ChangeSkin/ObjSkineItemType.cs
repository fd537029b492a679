/*
 * Skin item states numbered 0 to 2: choised, noPay and payed.
 */
namespace Assets.Scripts.UI.Viewer.ChangeSkin
{
    public enum ObjSkineItemType
    {
        choised = 0,
        noPay = 1,
        payed = 2
    }
}
