/*
 * Carries one event: an EnumEventType tag plus a typed payload, which EventMgr listeners receive
 * as CoreEvent<T>.
 */
namespace Assets.Scripts.Event
{
    public class CoreEvent<T>
    {
        private EnumEventType m_EventType;

        public EnumEventType EventType
        {
            get
            {
                return m_EventType;
            }
        }

        private T m_Data;
        public T Data
        {
            get
            {
                return m_Data;
            }
        }

        /// <summary>
        /// Write-only partner of Data, so a holder can replace the payload after construction while
        /// the event type stays fixed.
        /// </summary>
        public T SetData
        {
            set
            {
                m_Data = value;
            }
        }

        public CoreEvent(EnumEventType type, T data)
        {
            m_EventType = type;
            m_Data = data;
        }
    }
}
