/*
 * Renders a close-up of a player's model into its own 500x500 render texture through a child
 * orthographic camera. Init builds both the texture and the camera, and Dispair removes them.
 */
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public partial class PlayerCloseUp : MonoBehaviour
    {
        public RenderTexture RenderTexture;
        PlayerBase playerBase;
        public PlayerCloseUp Init(PlayerBase _playerBase)
        {
            RenderTexture = new RenderTexture(500, 500, 24);
            RenderTexture.dimension = UnityEngine.Rendering.TextureDimension.Tex2D;

            this.playerBase = _playerBase;

            GameObject g = new GameObject();
            camera = GameObject.Instantiate(g, playerBase.playerModleCtr.transform).AddComponent<Camera>();
            camera.clearFlags = CameraClearFlags.SolidColor;
            camera.farClipPlane = 2;
            camera.orthographic = true;
            camera.orthographicSize = 0.7f;
            // Places the camera 2 units up and 1.3 forward, turned 180 degrees to look back at the
            // model. The far plane of 2 keeps only nearby geometry.
            camera.transform.localPosition = new Vector3(0, 2, 1.3f);
            camera.transform.localEulerAngles = new Vector3(0, 180, 0);
            camera.targetTexture = RenderTexture;

            return this;
        }
        public void Dispair()
        {
            // Destroy takes effect at the end of the frame, so the texture is detached from the
            // camera before release. The component removes itself last.
            Destroy(camera.gameObject);
            camera.targetTexture = null;
            Destroy(RenderTexture);
            RenderTexture = null;
            Destroy(this);
        }

        void Update()
        {

        }
    }
}
