/*
 * A guide step that puts a see-through hole (child "Obj") over a target found by path under
 * UIManager and hooks the panel's advance onto the target's own Button. A repeating tick, started
 * in InitData and stopped in RemoveDel, keeps searching until the object passes IsResReady and has
 * a Button. Each tick then moves the hole onto the target, points the finger at it and shifts the
 * hole by the configured offset. RemoveDel removes the listener so the target button stops
 * advancing the panel after the step ends.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;
using Assets.Scripts.Tools;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class TransparentMaskHole : ClickTypeBase
    {
        private IEnumerator updateInvoke;
        private void Awake()
        {
            base.Awake();
            ObjTrans = transform.Find("Obj");
        }

        void Start()
        {

        }

        public override void InitData(Class_rookie rookiData)
        {
            objClickRes = null;
            _rookiData = rookiData;
            findResNum = 0;
            // Cleared so the first successful tick does not remove a listener from an earlier
            // step's button.
            ActionButton = null;
            updateInvoke = InvokeTool.InvokeRepeat(this, UpdatePosition, 0, 0.05f);
        }

        private void UpdatePosition()
        {
            if (!IsResReady(objClickRes) || ActionButton == null)
            {
                objClickRes = GameObject.Find("UIManager/" + _rookiData.ClickRes);
                if (IsResReady(objClickRes))
                {
                    ObjTrans.transform.position = objClickRes.transform.position;
                    UtilUI.SetLocalPositionZ20(ObjTrans.transform);
                    // Removing before adding keeps a single ClickRes listener even when the search
                    // repeats because the last target had no Button.
                    if (ActionButton != null)
                        ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
                    ActionButton = objClickRes.GetComponent<Button>();
                    // Both X and Y must be non-zero to resize; for example X=200, Y=0 keeps the
                    // prefab's size.
                    if (_rookiData.X != 0 && _rookiData.Y != 0)
                        ObjTrans.GetComponent<RectTransform>().sizeDelta = new Vector2(_rookiData.X, _rookiData.Y);
                    if (ActionButton != null)
                    {

                        Debug.Log("ActionButton:" + _rookiData.ClickRes);
                        ActionButton.onClick.AddListener(rookiePanel.ClickRes);
                    }
                    else
                    {
                        Debug.LogError("ActionButton为空：");
                    }
                    StartSpecialSet();
                }
                else
                {
                    FindResFall();
                }
            }
            if (IsResReady(objClickRes))
            {
                ObjTrans.transform.position = objClickRes.transform.position;
                UtilUI.SetLocalPositionZ20(ObjTrans.transform);
                SetFingerPosition(ObjTrans.transform.position);
            }
            else
            {
                // With no ready target, the finger is sent to the fixed point (9999, 9999).
                SetFingerPosition(new Vector3(9999, 9999, 0));
            }
            // The offset is added after SetFingerPosition, so the finger uses the unshifted point
            // while the hole moves, for example by (10, -20) in local space.
            if (_rookiData.hole_PosX != 0 || _rookiData.hole_PosY != 0)
            {
                ObjTrans.transform.localPosition += new Vector3(_rookiData.hole_PosX, _rookiData.hole_PosY, 0);
            }
        }

        public override void RemoveDel()
        {
            //停止
            InvokeTool.StopRepeat(this, updateInvoke);
            CloseSpecialSet();
            if (ActionButton != null)
                ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
            gameObject.SetActive(false);
        }

        private void Update()
        {
            
        }
    }
}
