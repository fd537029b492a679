/*
 * Applies a sorting order once at Start. For UI it makes sure a Canvas exists with override
 * sorting, so this subtree sorts at order; otherwise it sets order on renderers in this object and
 * its children.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Component
{
    public class UIDepth : MonoBehaviour {

        public int order;
        public bool isUI = true;//目前只用于UI上

        // Use this for initialization
        void Start () 
        {
            if (isUI)
            {
                Canvas c = GetComponent<Canvas>();
                if (c == null)
                {
                    c = gameObject.AddComponent<Canvas>();
                }
                c.overrideSorting = true;
                c.sortingOrder = order;
            }
            else
            {
                // Renderers that are inactive at Start, or added later, keep their own sorting
                // order.
                Renderer[] rends = GetComponentsInChildren<Renderer>();
                foreach (var item in rends)
                {
                    item.sortingOrder = order;
                }
            }
        }
    }
}
