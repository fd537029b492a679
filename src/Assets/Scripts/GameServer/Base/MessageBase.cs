/*
 * Base class for every message, which carries an ID, direction and notify flags set by its
 * subclasses, plus one untyped payload that only subclasses can assign through SetData.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Base
{
    public abstract class MessageBase : IMessage
    {
        public abstract int ID { get; }
        public abstract bool IsC2S { get; }
        public abstract bool IsNotify { get; }

        private object mMessageData;
        public object Data { get { return mMessageData; } }

        protected void SetData(object data)
        {
            mMessageData = data;
        }
    }
}
