/*
 * Base for views, with a RectTransform shortcut and an init hook that receives the parent view.
 */
using UnityEngine;

public abstract class UIView : MonoBehaviour
{

    public RectTransform rectTrans
    {
        get
        {
            return transform as RectTransform;
        }
    }

    public abstract void init(UIView parent);
}
