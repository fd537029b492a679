using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// The other half of PlayerCloseUp: the camera Init puts in front of the model's face.
    /// </summary>
    public partial class PlayerCloseUp
    {
        private Camera camera;
    }
}
