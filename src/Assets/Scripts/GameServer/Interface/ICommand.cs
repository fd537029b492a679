/*
 * Declares a command that runs against a single IMessage.
 */
namespace Assets.Scripts.GameServer.Interface
{
    public interface ICommand
    {
        void Excute(IMessage message);
    }
}
