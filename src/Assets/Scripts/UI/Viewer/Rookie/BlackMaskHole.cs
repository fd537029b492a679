/*
 * Runs the same polling highlight as the full-screen variant. The difference is that once the
 * target under UIManager is found, the target's own Button becomes ActionButton, so clicking the
 * real element calls rookiePanel.ClickRes. Every tick also passes the current target to
 * SetFingerPosition, and that target can still be null while the search goes on. Obj then moves to
 * the target, and OutLine takes both Obj's position and its size. RemoveDel stops the repeat and
 * detaches the listener from whichever button was taken last.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Tools;
using Assets.Scripts.UI.Component;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class BlackMaskHole : ClickTypeBase
    {
        /// <summary>
        /// Repeat handle from InitData; RemoveDel passes it to InvokeTool.StopRepeat.
        /// </summary>
        private IEnumerator updataInvoke;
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
            objClickRes = null;
            this._rookiData = rookiData;
            this.findResNum = 0;
            updataInvoke = InvokeTool.InvokeRepeat(this, UpdatePosition, 0f, 0.05f);
        }
        private void UpdatePosition()
        {
            if (!IsResReady(objClickRes))
            {
                this.objClickRes = GameObject.Find("UIManager/" + _rookiData.ClickRes);
                if (IsResReady(objClickRes))
                {
                    this.ObjTrans.transform.position = objClickRes.transform.position;                 
                    UtilUI.SetLocalPositionZ20(this.ObjTrans.transform);
                    // The listener is taken off the button held before, so an earlier button does
                    // not keep calling ClickRes once ActionButton is replaced.
                    if (ActionButton != null)
                        this.ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
                    // From here on ActionButton is the target's Button, not one on this component,
                    // and RemoveDel removes the listener from that button.
                    ActionButton = this.objClickRes.GetComponent<Button>();
                    this.ActionButton.onClick.AddListener(rookiePanel.ClickRes);
                    if (_rookiData.X != 0 && _rookiData.Y != 0)
                    {
                        ObjTrans.GetComponent<RectTransform>().sizeDelta = new Vector2(_rookiData.X, _rookiData.Y);
                    }
                    if (_rookiData.hole_PosX != 0 || _rookiData.hole_PosY != 0)
                    {
                        this.ObjTrans.transform.localPosition += new Vector3(_rookiData.hole_PosX, _rookiData.hole_PosY, 0);
                    }
                    StartSpecialSet();
                }
                else
                {
                    FindResFall();
                }
            }
            //确认手指方向和位置
            SetFingerPosition(objClickRes);
            if (objClickRes != null)
            {
                this.ObjTrans.transform.position = objClickRes.transform.position;
                UtilUI.SetLocalPositionZ20(this.ObjTrans.transform);
            }
            // The offset is added after the per-tick position reset, so it stays fixed and does
            // not grow with each tick.
            if (_rookiData.hole_PosX != 0 || _rookiData.hole_PosY != 0)
            {
                this.ObjTrans.transform.localPosition += new Vector3(_rookiData.hole_PosX, _rookiData.hole_PosY, 0);
            }
            OutLine.localPosition = ObjTrans.localPosition;
            // The size is copied on every tick, so a size set on the found tick reaches OutLine,
            // and the outline frame keeps matching the hole.
            OutLine.GetComponent<RectTransform>().sizeDelta = this.ObjTrans.GetComponent<RectTransform>().sizeDelta;
        }
        public override void RemoveDel()
        {
            InvokeTool.StopRepeat(this,updataInvoke);
            CloseSpecialSet();
            this.ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
            this.gameObject.SetActive(false);
        }
        void Update()
        {

        }
    }
}
