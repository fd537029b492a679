/*
 * A guide step that advances the panel on any left mouse button release anywhere, after pointing
 * the finger at a target found under UIManager. The delegate starts as a static no-op, so calling
 * it never hits a null delegate. InitData adds rookiePanel.ClickRes and RemoveDel removes one
 * copy.
 */
using UnityEngine;
using System;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class TransparentTip : ClickTypeBase
    {
        private Action action = ClickAction;
        private void Awake()
        {
            base.Awake();
        }

        void Start()
        {

        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="rookiData">数据</param>
        public override void InitData(Class_rookie rookiData)
        {
            _rookiData = rookiData;
            objClickRes = GameObject.Find("UIManager/" + rookiData.ClickRes);
            if (objClickRes == null)
            {
                Debug.LogError("路径填错了？没找到点击物件：" + rookiData.ClickRes);
            }
            SetFingerPosition(objClickRes);
            action += rookiePanel.ClickRes;
            StartSpecialSet();
        }

        public override void RemoveDel()
        {
            CloseSpecialSet();
            action -= rookiePanel.ClickRes;
            gameObject.SetActive(false);
        }

        private static void ClickAction()
        {

        }

        private void Update()
        {
            // GetMouseButtonUp is true only in the frame the button is released, so one release
            // calls action once.
            if (Input.GetMouseButtonUp(0))
            {
                action();
            }
        }
    }
}
