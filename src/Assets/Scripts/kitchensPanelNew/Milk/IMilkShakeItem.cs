/*
 * Contract for a milkshake slot: InitData sets the grades and make count, AddMileShake adds a
 * shake by id, and isFull reports when the slot is full.
 */
namespace Assets.Scripts.kitchensPanelNew.Milk
{
    public interface IMilkShakeItem
    {
        void InitData(int foodgrade, int grade,int makecount);
        void AddMileShake(string _milkshakeId);

        bool isFull { get; }
        void SetVisible(bool value);
    }
}
