/*
 * Expressions passed to IClient.PlayFaceEffect; None is 0 and the others run from 1 to 3.
 */
namespace Assets.Scripts.KitchensPanelClient
{
    public enum EnumFaceType
    {
        None = 0,
        Happy = 1,//开心
        Anger = 2,//愤怒
        Impatient = 3//不耐烦
    }
}
