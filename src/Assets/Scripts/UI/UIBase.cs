/*
 * Base class for UI behaviours: it stores the name the panel was queued under, reports a Base
 * layer unless overridden, flags application quit, and DelUI frees the line-up head.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Assets.Scripts.Event;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Enum;

namespace Assets.Scripts.UI
{
public abstract class UIBase : MonoBehaviour
{
    protected bool mApplicationQuit = false;
    [HideInInspector]
    public string uiName;
    public virtual EnumUILayer Layer
    {
        get
        {
            return EnumUILayer.Base;
        }
    }

    private void OnApplicationQuit()
    {
        mApplicationQuit = true;
    }

    public void DelUI()
    {
        UIManager.Instance.mUILineUpHandle.OutLineUp(uiName);
    }
}
}
