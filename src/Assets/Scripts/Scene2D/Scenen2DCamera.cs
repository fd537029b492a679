/*
 * Wraps the scene's 2D camera as a static instance set in Awake, with a lazily cached Camera and
 * an outline effect toggled through isOutLineEffect. The inspector values size, near and far are
 * applied to the camera whenever they change in the editor. SetShowPlayer adds or removes the
 * Player layer from the culling mask. ReInitCamera resets position, the CameraController and
 * visibility when a scene is set up.
 */
using Assets.Scripts.Component;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class Scenen2DCamera : MonoBehaviour
    {
        static Scenen2DCamera instance;

        public float size = 5.4f;
        public float near;
        public float far = 501;

        bool mIsDestroy = false;


        cakeslice.OutlineEffect outlineEffect;

        private Camera _camera;

        public Camera camera
        {
            get
            {
                if (_camera == null)
                {
                    _camera = GetComponent<Camera>();
                }
                return _camera;
            }
        }
        public static Scenen2DCamera Instance
        {
            get
            {
                return instance;
            }
        }

        void Awake()
        {
            instance = this;
            outlineEffect = GetComponent<cakeslice.OutlineEffect>();
        }

        /// <summary>
        /// Reads and writes the OutlineEffect found in Awake; using it before Awake, or on an
        /// object without that component, dereferences null.
        /// </summary>
        public bool isOutLineEffect
        {
            get
            {
                return outlineEffect.enabled;
            }
            set
            {
                outlineEffect.enabled = value;
            }

        }

        void Start()
        {
        }


        public void SetShowPlayer(bool isShow)
        {
            if (!isShow)
            {
                // Clears the Player layer bit; e.g. if Player is layer 9, ANDing with ~512 hides
                // that layer and leaves the other layers as they were.
                camera.cullingMask = camera.cullingMask & ~(1 << LayerMask.NameToLayer("Player"));

            }
            else
            {
                camera.cullingMask = camera.cullingMask | (1 << LayerMask.NameToLayer("Player"));
            }
        }


        void InitCameraNormal(){
            camera.orthographicSize = size;
            camera.nearClipPlane = near;
            camera.farClipPlane = far;
        }

        private void OnValidate()
        {
            InitCameraNormal();
        }

        /// <summary>
        /// Keeps the camera's GameObject active and toggles only the Camera component.
        /// </summary>
        public void SetCameraVisible(bool isVisible)
        {
            camera.gameObject.SetActive(true);
            camera.enabled = isVisible;
        }

        //有相机脚本，影响坐标，所以场景初始化要重置
        public void ReInitCamera()
        {
            // Zeroes the local position before CameraController.ReInit runs.
            transform.localPosition = Vector3.zero;
            GetComponent<CameraController>().ReInit();
            SetCameraVisible(true);
        }
        
        void OnDestory()
        {
            instance = null;
        }
    }
}
