/*
 * Owns a player's model and the texture it is drawn into. Init puts the model body under this
 * object and, unless the player root has textures cleared, gives the camera its own copy of
 * RT2Copy wrapped in an unlit transparent material that Player2D shows. ClearTexture releases that
 * texture and material, and ReInsTex rebuilds them. SetDir turns the body about Y with a 0.2 s
 * tween, from either an eight-way enum or a raw angle.
 */
using UnityEngine;
using UDCore.UD;
using DG.Tweening;

namespace Assets.Scripts.Scene2D
{
    public partial class PlayerCtr : MonoBehaviour
    {
        public Transform body;
        public RenderTexture RT2Copy;
        private RenderTexture _renderTexture;
        public string playerID;
        private PlayerBase player;
        // Use this for initialization
        void Start()
        {

        }
        public void Init(PlayerBase _playerBase)
        {
            player = _playerBase;
            playerID = _playerBase.playerID;

            body = _playerBase.playerModleCtr.transform;
            // Parenting without keeping the world position, then zeroing the transform, puts the
            // body exactly at this object's origin.
            body.SetParent(this.transform, false);
            body.localPosition = Vector3.zero;
            body.localEulerAngles = Vector3.zero;
            body.localScale = Vector3.one;

            // When textures are cleared, _renderTexture and _material stay unset until ReInsTex
            // runs.
            if (!SceneRoot.instance.playerRoot.isClearPlayersTex)
            {
                // Copies the settings of RT2Copy so each player renders into its own target.
                _renderTexture = new RenderTexture(RT2Copy);
                camera.targetTexture = _renderTexture;

                _material = new Material(Shader.Find("Unlit/Transparent"));
                _material.mainTexture = _renderTexture;
            }
        }
        public void ClearTexture()
        {
            // Detaches the camera first so it does not render into a destroyed texture.
            camera.targetTexture = null;
            GameObject.DestroyImmediate(_renderTexture, true);
            GameObject.DestroyImmediate(_material, true);
        }
        public void ReInsTex()
        {
            _renderTexture = new RenderTexture(RT2Copy);
            camera.targetTexture = _renderTexture;

            _material = new Material(Shader.Find("Unlit/Transparent"));
            _material.mainTexture = _renderTexture;
        }

        #region 方向
        [IFix.Core.IDTag(1)]
        public void SetDir(Direction8 dir)
        {
            // Up is 0 and angles grow clockwise in 45-degree steps: Right 90, Down 180, Left 270.
            switch (dir)
            {
                case Direction8.Up:
                    DoDir(0);
                    break;
                case Direction8.RightUp:
                    DoDir(45);
                    break;
                case Direction8.RightDown:
                    DoDir(135);
                    break;
                case Direction8.Right:
                    DoDir(90);
                    break;
                case Direction8.LeftUp:
                    DoDir(315);
                    break;
                case Direction8.LeftDown:
                    DoDir(225);
                    break;
                case Direction8.Left:
                    DoDir(270);
                    break;
                case Direction8.Down:
                    DoDir(180);
                    break;
            }
        }
        [IFix.Core.IDTag(0)]
        public void SetDir(float anger)
        {
            DoDir(anger);
        }
        public void DoDir(float anger)
        {
            // Rotates the body locally about Y over 0.2 s. Each call starts another tween on the
            // same transform.
            body.DOLocalRotate(new Vector3(0, anger, 0), 0.2f);
        }
        #endregion

        // Update is called once per frame
        void Update()
        {

        }
    }
}
