/*
 * Turns the shared overlay mask on when the panel awakes and off when it is destroyed.
 */
using Assets.Scripts.GameStart;
using UnityEngine;

namespace Assets.Scripts.UI
{
public class UIBaseMask : UIBase
{
    protected virtual void Awake()
    {
        OverAllMaskMgr.Instance.ShowMask(true);
    }

    protected virtual void OnDestroy()
    {
        OverAllMaskMgr.Instance.ShowMask(false);
    }
}
}
