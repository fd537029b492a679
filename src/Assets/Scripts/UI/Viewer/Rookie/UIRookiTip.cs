/*
 * A tip box that follows the current guide step's target. Every 0.05 s while enabled, it reads the
 * panel's current ClickTypeBase and places itself at that target plus the BoxPos offset. When the
 * step has no target, it uses the offset alone as its anchored position. InitData sets the text
 * and parks the box at (9999, 9999) until a tick moves it.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Tools;
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class UIRookiTip : MonoBehaviour
    {
        protected RookiePanel rookiePanel;
        private Class_rookie _RookieData;
        private IEnumerator positionUpdateInvoke;

        // Use this for initialization
        void Start()
        {
            // The panel is taken from the direct parent, so the tip must sit directly under the
            // RookiePanel object.
            rookiePanel = transform.parent.GetComponent<RookiePanel>();
        }
        void OnEnable()
        {
            positionUpdateInvoke = InvokeTool.InvokeRepeat(this, PositionUpdate, 0.05f, 0.05f);
        }

        public void InitData(Class_rookie rookiData)
        {
            _RookieData = rookiData;
            GetComponent<RectTransform>().anchoredPosition = new Vector2(9999, 9999);
            Transform transform = this.transform.Find("Text");
            transform.GetComponent<Text>().text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(rookiData.LangugeId);

        }

        void OnDisable()
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(9999, 9999);
            InvokeTool.StopRepeat(this, positionUpdateInvoke);
        }

        private void PositionUpdate()
        {
            // With no current step, the box stays where it was.
            ClickTypeBase clickTypeBase = rookiePanel.GetCurrentClickType;
            if (clickTypeBase != null)
            {
                if (clickTypeBase.objClickRes != null)
                {
                    transform.position = clickTypeBase.objClickRes.transform.position;
                   // The offset is added in local space after snapping to the target; for example,
                   // a target at local (100, 50) with BoxPos (0, 80) gives (100, 130).
                   transform.localPosition += new Vector3(_RookieData.BoxPosX, _RookieData.BoxPosY, 0);
                   UtilUI.SetLocalPositionZ20(transform);
                }
                else
                {
                    GetComponent<RectTransform>().anchoredPosition = new Vector2(_RookieData.BoxPosX, _RookieData.BoxPosY);
                }
            }
        }
    }
}
