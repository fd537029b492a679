/*
 * Keeps a UI hand marker over a world object: once Init supplies the target, each Update projects
 * its position through the 2D scene camera to screen pixels and rescales them to the base canvas
 * size. A null or destroyed target hides the marker.
 */
using Assets.Scripts.Scene2D;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public partial class HandTip : MonoBehaviour
    {
        private Vector2 rw;
        private Transform UnLockObjTransform;
        private bool isInit;
        private RectTransform rectTransform;

        private void Start()
        {
            rectTransform = GetComponent<RectTransform>();
            rw = GameObject.Find("Canvas_Base").GetComponent<RectTransform>().sizeDelta;
        }

        public void Init(Transform trans)
        {
            isInit = true;
            UnLockObjTransform = trans;
        }

        private void AnchorTheGameObj()
        {
            if (UnLockObjTransform == null)
            {
                gameObject.SetActive(false);
                return;
            }
            var screenCoord = Scenen2DCamera.Instance.camera.WorldToScreenPoint(UnLockObjTransform.position);
            // Screen pixels are scaled to canvas units, e.g. x 540 on a 1080-wide screen with a
            // 750-wide canvas gives 375.
            float x = screenCoord.x / Screen.width * rw.x;
            float y = screenCoord.y / Screen.height * rw.y;
            rectTransform.anchoredPosition = new Vector2(x, y);
        }

        private void Update()
        {
            if (isInit)
                AnchorTheGameObj();
        }
    }
}
