/*
 * Full-screen click type: a click on its Button advances the guide through RookiePanel.ClickRes,
 * and RemoveDel also hides the object.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    /// <summary>
    /// 任意点击屏幕
    /// </summary>
    public class BtnAllScreen : ClickTypeBase
    {

        void Awake()
        {
            base.Awake();
        }
        void Start()
        {
         
        }

        public override void InitData(Class_rookie rookiData)
        {
            // Unlike the base InitData, this also clears objClickRes before wiring the click and
            // applying SpecialSet.
            objClickRes = null;
            _rookiData = rookiData;
            ActionButton.onClick.AddListener(rookiePanel.ClickRes);
            StartSpecialSet();
        }
        public override void RemoveDel()
        {
            CloseSpecialSet();
            ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
            // Hidden here because RookiePanel.SetClickTypeActive only ever activates click
            // objects.
            gameObject.SetActive(false);
        }
        // Update is called once per frame
        void Update()
        {

        }

    }
}
