/*
 * A graphic that builds an empty mesh, so it takes raycasts over its rect without drawing
 * anything.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class Empty4Raycast : MaskableGraphic
    {
        protected Empty4Raycast()
        {
            base.useLegacyMeshGeneration = false;
        }

        protected override void OnPopulateMesh(VertexHelper toFill)
        {
            toFill.Clear();
        }
    }
}
