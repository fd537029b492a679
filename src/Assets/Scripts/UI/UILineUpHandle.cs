/*
 * Queues panel open requests so that only the request at the head is shown; removing the head by
 * name shows the next one.
 */
using Assets.Scripts.UI.Data;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Assets.Scripts.UI
{
public class UILineUpHandle : MonoBehaviour
{
    private Queue<UILineUpInfo> mUILineUpInfos;

    private void Awake()
    {
        mUILineUpInfos = new Queue<UILineUpInfo>();       
    }

    public void EnterLineUp(string _uiName, Action<UIOpenResult> _action)
    {
        mUILineUpInfos.Enqueue(new UILineUpInfo(_uiName, _action));
        // This runs on every enqueue, so ShowUI is asked again for the current head even when the
        // new entry sits behind it.
        CheckLineUp();
    }

    public void OutLineUp(string _uiName)
    {
        // A name that is not at the head is ignored, so closing a panel out of order leaves the
        // queue as it was.
        if(mUILineUpInfos.Count > 0 && mUILineUpInfos.Peek().uiName == _uiName)
        {
            mUILineUpInfos.Dequeue();
            CheckLineUp();
        }
    }

    private void CheckLineUp()
    {
        if(mUILineUpInfos.Count > 0)
        {
            UILineUpInfo uILineUpInfo = mUILineUpInfos.Peek();
            UIManager.Instance.ShowUI(uILineUpInfo.uiName, uILineUpInfo.action, true, -1);
        }
    }

    public void Clear()
    {
        if(mUILineUpInfos != null)
        {
            mUILineUpInfos.Clear();
        }
    }
}

public class UILineUpInfo
{
    public string uiName;
    public Action<UIOpenResult> action;
    public UILineUpInfo(string _uiName, Action<UIOpenResult> _action)
    {
        uiName = _uiName;
        action = _action;
    }
}
}
