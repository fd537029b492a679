/*
 * Defines the template every command follows: the public Excute entry point hands the message to
 * the subclass's DoExcute, and SimulateServer defaults to false unless a subclass overrides it.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Base
{
    public abstract class CommandBase : ICommand
    {
        public void Excute(IMessage message)
        {
            DoExcute(message);
        }

        protected abstract void DoExcute(IMessage message);

        protected virtual bool SimulateServer
        {
            get
            {
                return false;
            }
        }
    }
}
