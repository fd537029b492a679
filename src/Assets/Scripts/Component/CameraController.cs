using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Component
{
    /// <summary>
    /// Pans the 2D shop scene's camera (on the Scenen2DCamera object): the player drags it while
    /// isCanBeCtr is set, and the scene moves it to an object with MoveXTo/MoveYTo. Screens that
    /// cover the scene clear isCanBeCtr while they are open.
    /// </summary>
    public class CameraController : MonoBehaviour
    {
        public static CameraController instance;

        /// <summary>
        /// Whether dragging moves the camera.
        /// </summary>
        public static bool isCanBeCtr = true;

        /// <summary>
        /// When set, the camera stays between minPos and maxPos (x, y).
        /// </summary>
        public bool limitArea = false;
        public Vector2 minPos;
        public Vector2 maxPos;

        private Camera mCamera;
        private bool isDrag;
        private Vector3 lastMousePos;
        private Coroutine mMoveX;
        private Coroutine mMoveY;

        private void Awake()
        {
            instance = this;
            mCamera = GetComponent<Camera>();
        }

        private void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }

        /// <summary>
        /// Drops a drag or a move under way; called when the scene is set up again.
        /// </summary>
        public void ReInit()
        {
            StopAllCoroutines();
            mMoveX = null;
            mMoveY = null;
            isDrag = false;
            SetPosition(transform.position.x, transform.position.y);
        }

        private void Update()
        {
            if (!isCanBeCtr)
            {
                isDrag = false;
                return;
            }
            if (Input.GetMouseButtonDown(0))
            {
                isDrag = true;
                lastMousePos = Input.mousePosition;
            }
            else if (Input.GetMouseButtonUp(0))
            {
                isDrag = false;
            }
            else if (isDrag)
            {
                // One screen pixel is 2 * orthographicSize / screen height world units; the scene
                // follows the finger, so the camera moves the other way.
                Vector3 delta = Input.mousePosition - lastMousePos;
                lastMousePos = Input.mousePosition;
                float unit = mCamera != null && Screen.height > 0 ? 2f * mCamera.orthographicSize / Screen.height : 0f;
                SetPosition(transform.position.x - delta.x * unit, transform.position.y - delta.y * unit);
            }
        }

        /// <summary>
        /// Moves the camera's x to x in time seconds.
        /// </summary>
        public void MoveXTo(float x, float time)
        {
            if (mMoveX != null)
            {
                StopCoroutine(mMoveX);
            }
            mMoveX = StartCoroutine(DoMove(true, x, time));
        }

        /// <summary>
        /// Moves the camera's y to y in time seconds.
        /// </summary>
        public void MoveYTo(float y, float time)
        {
            if (mMoveY != null)
            {
                StopCoroutine(mMoveY);
            }
            mMoveY = StartCoroutine(DoMove(false, y, time));
        }

        private IEnumerator DoMove(bool isX, float target, float time)
        {
            float start = isX ? transform.position.x : transform.position.y;
            float passTime = 0f;
            while (passTime < time)
            {
                float value = Mathf.Lerp(start, target, passTime / time);
                SetPosition(isX ? value : transform.position.x, isX ? transform.position.y : value);
                yield return null;
                passTime += Time.deltaTime;
            }
            SetPosition(isX ? target : transform.position.x, isX ? transform.position.y : target);
            if (isX)
            {
                mMoveX = null;
            }
            else
            {
                mMoveY = null;
            }
        }

        private void SetPosition(float x, float y)
        {
            if (limitArea)
            {
                x = Mathf.Clamp(x, minPos.x, maxPos.x);
                y = Mathf.Clamp(y, minPos.y, maxPos.y);
            }
            transform.position = new Vector3(x, y, transform.position.z);
        }
    }
}
