/*
 * Keeps a rookie-guide highlight over a UI element that is looked up by path under UIManager,
 * using a repeating invoke that InitData starts and RemoveDel stops. Each tick it searches for the
 * target until IsResReady accepts it. On that tick it sizes and offsets the Obj hole, wires this
 * component's ActionButton to rookiePanel.ClickRes and calls StartSpecialSet; on a tick where the
 * target isn't ready, FindResFall runs instead. On every tick Obj follows the target's position
 * and OutLine follows Obj.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Tools;
using Assets.Scripts.UI.Component;
using System.Collections;
using UDCore;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class BlackHoleAllScreenButton : ClickTypeBase
    {
        /// <summary>
        /// Handle returned by InvokeTool.InvokeRepeat, kept so that RemoveDel can stop this same
        /// repeat.
        /// </summary>
        private IEnumerator updateInvole;
        void Awake()
        {
            base.Awake();
            this.ObjTrans = this.transform.Find("Obj");
            this.OutLine = this.transform.Find("OutLine");
        }
        // Use this for initialization
        void Start()
        {

        }
        /// <summary>
        /// 显示遮罩，点击进入下一个按钮
        /// </summary>
        /// <param name="rookiData"></param>
        public override void InitData(Class_rookie rookiData)
        {
            // Clearing objClickRes makes the next tick search again, so a reused component does
            // not go on tracking the previous step's target.
            this.findResNum = 0;
            objClickRes = null;
            _rookiData = rookiData;
            this.updateInvole = InvokeTool.InvokeRepeat(this, UpdatePosition, 0f, 0.05f);
        }
        private void UpdatePosition()
        {
            if (!IsResReady(objClickRes))
            {
                objClickRes = GameObject.Find("UIManager/" + _rookiData.ClickRes);
                if (IsResReady(objClickRes))
                {
                    this.ObjTrans.transform.position = objClickRes.transform.position;
                    UtilUI.SetLocalPositionZ20(this.ObjTrans.transform);
                    // The size changes only when both X and Y are nonzero, but the offset below
                    // applies when either one is; X=200 with Y=0 keeps the current size.
                    if(_rookiData.X!=0&& _rookiData.Y!=0)
                    {
                        ObjTrans.GetComponent<RectTransform>().sizeDelta = new Vector2(_rookiData.X, _rookiData.Y);
                    }
                    if (_rookiData.hole_PosX != 0 || _rookiData.hole_PosY != 0)
                    {
                        this.ObjTrans.transform.localPosition += new Vector3(_rookiData.hole_PosX, _rookiData.hole_PosY, 0);
                    }
                    // Added on the tick the target is found, once however often it is found again,
                    // and removed in RemoveDel.
                    this.ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
                    this.ActionButton.onClick.AddListener(rookiePanel.ClickRes);
                    OutLine.GetComponent<RectTransform>().sizeDelta = this.ObjTrans.GetComponent<RectTransform>().sizeDelta;
                    StartSpecialSet();
                }
                else
                {
                    FindResFall();
                }
            }
            // The position is reset from the target before the offset is added, so the offset does
            // not pile up over ticks: hole_PosX=30 leaves Obj 30 local units right of the target
            // on every tick.
            if (objClickRes != null)
            {
                this.ObjTrans.transform.position = objClickRes.transform.position;
                UtilUI.SetLocalPositionZ20(this.ObjTrans.transform);
            }
            if (_rookiData.hole_PosX != 0 || _rookiData.hole_PosY != 0)
            {
                this.ObjTrans.transform.localPosition += new Vector3(_rookiData.hole_PosX, _rookiData.hole_PosY, 0);
            }
            OutLine.localPosition = ObjTrans.localPosition;
        }
        public override void RemoveDel()
        {
            // Undoes what InitData and the found tick set up: it stops polling, calls
            // CloseSpecialSet to pair with StartSpecialSet, drops the click listener and hides the
            // object.
            InvokeTool.StopRepeat(this, this.updateInvole);
            CloseSpecialSet();
            this.ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
            this.gameObject.SetActive(false);
        }
        void Update()
        {

        }
    }
}
