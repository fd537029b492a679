/*
 * Shows a copy of a UI image pinned at a stored position until an S2DBuyObjFx event supplies a
 * target, then tweens there and disables itself. InitData sets the sprite and the start position,
 * and the event listener is live only from OnEnable to OnDisable.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Assets.Scripts.Event;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Scene2DBuilding
{
    public class S2DBFx : MonoBehaviour
    {
        public Image image;

        private Vector3 anchorTrans;

        private bool isMove;
        void Start()
        {

        }

        private void OnEnable()
        {
            isMove = false;
            EventMgr.Instance.AddEventListener<Vector3>(EnumEventType.S2DBuyObjFx, AnchorPosition);
        }

        public void InitData(Image _spr)
        {
            anchorTrans = _spr.transform.position;
            this.transform.position = _spr.transform.position;
            image.sprite = _spr.sprite;
        }

        /// <summary>
        /// Setting isMove stops the LateUpdate pinning, so the 0.8 s tween can move the object.
        /// </summary>
        private void AnchorPosition(CoreEvent<Vector3> e)
        {
            isMove = true;
            anchorTrans = e.Data;
            this.transform.DOMove(anchorTrans, 0.8f);
            StartCoroutine(Wait2Disable());
        }

        private IEnumerator Wait2Disable()
        {
            // The component disables itself after 0.5 s, before the 0.8 s tween would reach its
            // end.
            yield return new WaitForSeconds(0.5f);
            this.enabled = false;
        }

        private void OnDisable()
        {
            anchorTrans = Vector3.zero;
            EventMgr.Instance.RemoveEventListener<Vector3>(EnumEventType.S2DBuyObjFx, AnchorPosition);
        }

        private void LateUpdate()
        {
            if (!isMove)
            {
                transform.position = anchorTrans;
            }
        }
    }
}
