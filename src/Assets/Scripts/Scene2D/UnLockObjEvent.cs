/*
 * While enabled, it listens for UnLockAreaObj events and answers each one by dispatching
 * ActionShowTipUnLockAreaObj carrying this object's transform.
 */
using UDCore.UD.Unity;
using UnityEngine;
using Assets.Scripts.Event;

namespace Assets.Scripts.Scene2D
{
    public class UnLockObjEvent : MonoBehaviour
    {

        void Start()
        {
       

        }

        /// <summary>
        /// Paired with OnDisable, so disabled or destroyed objects stop receiving the event.
        /// </summary>
        private void OnEnable()
        {

            EventMgr.Instance.AddEventListener<int>(EnumEventType.UnLockAreaObj, OnShowUnLockTrans);
        }

        /// <summary>
        /// The int payload is never read, so every enabled instance answers every unlock event.
        /// </summary>
        void OnShowUnLockTrans(CoreEvent<int> e )
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.ActionShowTipUnLockAreaObj,transform));
        }

        private void OnDisable()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.UnLockAreaObj, OnShowUnLockTrans);
        }


        void Update()
        {

        }
    }
}
