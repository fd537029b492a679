using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// The other half of Trigger: the outline of the area in 2D, which ListV3ToV2 rebuilds from
    /// nodes and SavePointByNode gives to the edge collider.
    /// </summary>
    public partial class Trigger
    {
        [HideInInspector]
        public List<Vector2> nodeV2;
    }
}
