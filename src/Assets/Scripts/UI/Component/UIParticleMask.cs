/*
 * Clips a particle system's material to the world rectangle of a RectMask2D. setClip stores the
 * mask, applies the clip and subscribes to the parent ScrollRect's scroll event, so the clip
 * follows the mask while scrolling. OnDestroy removes that listener.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public partial class UIParticleMask : MonoBehaviour
    {
        Material mt;
        RectMask2D mask;
        UnityAction<Vector2> clipListener;

        void Awake()
        {
            // Renderer.material gives this renderer its own material instance, so the clip values
            // set later affect only this particle system.
            mt = GetComponent<ParticleSystem>().GetComponent<Renderer>().material;
        }

        void OnDestroy()
        {
            if (clipListener != null)
            {
                GetComponentInParent<ScrollRect>().onValueChanged.RemoveListener(clipListener);
            }
        }

        public void setClip(RectMask2D curMask)
        {
            mask = curMask;

            if (clipListener == null)
            {
                // The lambda is created once and kept, so OnDestroy can remove the same delegate
                // it added.
                clipListener = e => DoClip();
            }
            GetComponentInParent<ScrollRect>().onValueChanged.AddListener(clipListener);
            DoClip();
        }

        void DoClip()
        {
            // GetWorldCorners fills bottom-left, top-left, top-right and bottom-right, so corners
            // 0 and 2 give (minX, minY, maxX, maxY). Needs setClip to have run first, because mask
            // is null before that.
            Vector3[] v = new Vector3[4];
            mask.GetComponent<RectTransform>().GetWorldCorners(v);
            Vector4 clip = new Vector4(v[0].x, v[0].y, v[2].x, v[2].y);

            mt.SetVector("_ClipRect", clip);
            mt.SetFloat("_UseClipRect", 1);
        }
    }
}
