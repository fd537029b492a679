using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// The other half of PlayerCtr: the camera that films the model into the player's render texture,
    /// and the material showing that texture, which Player2D puts on its plane.
    /// </summary>
    public partial class PlayerCtr
    {
        /// <summary>
        /// Declared here, not taken from Component, whose camera property Unity no longer offers.
        /// </summary>
        public Camera camera;

        [HideInInspector]
        public Material _material;
    }
}
