// Stand-in for cakeslice's Outline Effect plug-in: the camera's OutlineEffect and the Outline put on
// renderers to highlight them. They keep their settings and draw nothing.
using UnityEngine;

namespace cakeslice
{
    // On the camera: draws the outlines of the enabled Outline components while it is enabled.
    public class OutlineEffect : MonoBehaviour
    {
    }

    // On an object with a renderer: outlines it, unless eraseRenderer hides the outline.
    public class Outline : MonoBehaviour
    {
        public bool eraseRenderer;
    }
}
