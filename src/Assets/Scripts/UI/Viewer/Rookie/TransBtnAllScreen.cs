/*
 * A guide step that covers the whole screen with a click catcher. A repeating tick searches under
 * UIManager for the configured target, then keeps the finger on it. On any click, the click is
 * forwarded to that target if the ray also hits it beneath the catcher, and then the panel is
 * asked to advance. InitData starts the tick and RemoveDel stops it, so the two must be paired.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.Tools;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class TransBtnAllScreen : ClickTypeBase, IPointerClickHandler
    {

        private IEnumerator updateInvoke;
        private void Awake()
        {
            base.Awake();
        }

        void Start()
        {

        }

        public override void InitData(Class_rookie rookiData)
        {
            _rookiData = rookiData;
            objClickRes = null;
            findResNum = 0;
            // The enumerator is kept so RemoveDel can hand the same one to InvokeTool.StopRepeat.
            updateInvoke = InvokeTool.InvokeRepeat(this, UpdatePosition, 0, 0.05f);
        }

        private void UpdatePosition()
        {
            // Until IsResReady accepts the found object, each tick retries GameObject.Find under
            // UIManager; after that, ticks only move the finger.
            if (!IsResReady(objClickRes))
            {
                objClickRes = GameObject.Find("UIManager/" + _rookiData.ClickRes);
                if (IsResReady(objClickRes))
                {
                    StartSpecialSet();
                }
                else
                {
                    FindResFall();
                }
            }
            else
            {
                SetFingerPosition(objClickRes);
            }
        }

        public override void RemoveDel()
        {
            InvokeTool.StopRepeat(this, updateInvoke);
            CloseSpecialSet();
            gameObject.SetActive(false);
        }

        private void Update()
        {
            
        }
        public void OnPointerClick(PointerEventData eventData)
        {
            PassEvent(eventData, ExecuteEvents.pointerClickHandler);
            rookiePanel.ClickRes();
        }

        /// <summary>
        /// Casts against every raycaster and re-executes the event only on objClickRes, and only
        /// when it is not the object that received the click, so the target gets one click rather
        /// than two.
        /// </summary>
        void PassEvent<T>(PointerEventData data, UnityEngine.EventSystems.ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
        {
            List<RaycastResult> results = new List<RaycastResult>();
            EventSystem.current.RaycastAll(data, results);
            GameObject current = data.pointerCurrentRaycast.gameObject;
            for (int i = 0; i < results.Count; i++)
            {
                if (current != results[i].gameObject)
                {
                    if (results[i].gameObject == objClickRes)
                    {
                        ExecuteEvents.Execute(results[i].gameObject, data, function);
                    }
                }
            }
        }
    }
}
