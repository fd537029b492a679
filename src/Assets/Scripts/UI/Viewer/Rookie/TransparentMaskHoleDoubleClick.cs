/*
 * The same hole-over-target step as the single-click variant, but the panel advances only on a
 * double click of the target's Button. ClickOnce is hooked to that button and calls the panel only
 * when two clicks land within delay seconds. A tick started in InitData keeps finding the target
 * under UIManager and moving the hole and finger onto it. RemoveDel stops the tick and unhooks
 * ClickOnce.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;
using Assets.Scripts.Tools;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class TransparentMaskHoleDoubleClick : ClickTypeBase
    {
        /// <summary>
        /// Time.time of the previous click. It is reset to 0 in InitData, so a first click made
        /// before 0.5 s of game time also counts as the second of a pair.
        /// </summary>
        private float lastClickTime = 0;
        private float delay = 0.5f;
        //---逻辑参数
        private bool canBeRun = false;
        private IEnumerator updateInvoke;
        private void Awake()
        {
            base.Awake();
            ObjTrans = transform.Find("Obj");
        }

        void Start()
        {
            lastClickTime = 0;
        }

        public override void InitData(Class_rookie rookiData)
        {
            lastClickTime = 0;
            canBeRun = true;
            objClickRes = null;
            _rookiData = rookiData;
            findResNum = 0;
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
                    if (ActionButton != null)
                        ActionButton.onClick.RemoveListener(ClickOnce);
                    ActionButton = objClickRes.GetComponent<Button>();
                    if (_rookiData.X != 0 && _rookiData.Y != 0)
                        ObjTrans.GetComponent<RectTransform>().sizeDelta = new Vector2(_rookiData.X, _rookiData.Y);
                    if (ActionButton != null)
                    {

                        Debug.Log("ActionButton:" + _rookiData.ClickRes);
                        ActionButton.onClick.AddListener(ClickOnce);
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
                SetFingerPosition(new Vector3(9999, 9999, 0));
            }
            // Here the offset is added in world space, after the finger was placed.
            if (_rookiData.hole_PosX != 0 || _rookiData.hole_PosY != 0)
            {
                ObjTrans.transform.position += new Vector3(_rookiData.hole_PosX, _rookiData.hole_PosY, 0);
            }
        }

        #region  双击动作

        private void ClickOnce()
        {
            // Example with delay 0.5: clicks at 2.0 and 2.3 give 0.3 < 0.5, so the panel advances
            // and canBeRun turns false. Further clicks do nothing until InitData sets canBeRun
            // true again. Clicks at 2.0 and 2.6 give 0.6 and do not count.
            if (Time.time - lastClickTime < delay && canBeRun)
            {
                rookiePanel.ClickRes();
                canBeRun = !canBeRun;
            }
            // This is updated on every click, so a slow click still starts a new pair with the
            // next one.
            lastClickTime = Time.time;
        }
        #endregion
        public override void RemoveDel()
        {
            //停止
            InvokeTool.StopRepeat(this, updateInvoke);
            CloseSpecialSet();
            if (ActionButton != null)
                ActionButton.onClick.RemoveListener(ClickOnce);
            gameObject.SetActive(false);
        }

        private void Update()
        {

        }
    }
}
