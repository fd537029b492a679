/*
 * Contract for an effect on a kitchen client, set up through InitData with the client and loose
 * arguments, and started by StartPlay.
 */
namespace Assets.Scripts.KitchensPanelClient.Buf
{
    public interface IBuf
    {
        void InitData(kitchensPanelNew.Interface.IClient client,params object[] parValues);
        void StartPlay();
    }
}
