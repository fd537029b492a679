using System;
using Assets.Scripts.UI.Data;

namespace Assets.Scripts.UI.Viewer.OperationEntry
{
    /// <summary>
    /// A ShowUI request waiting its turn: Done opens the panel through UIManager.ShowUIAsync with
    /// the arguments ShowUI was given.
    /// </summary>
    public class UIShowQueue : OprationBase
    {
        private string uiName;
        private Action<UIOpenResult> openCallBack;
        private bool loadAsyn;
        private int layerId;

        public UIShowQueue(string _uiName, Action<UIOpenResult> _openCallBack, bool _loadAsyn, int _layerId)
        {
            uiName = _uiName;
            openCallBack = _openCallBack;
            loadAsyn = _loadAsyn;
            layerId = _layerId;
        }

        public override void Done()
        {
            UIManager.Instance.ShowUIAsync(uiName, openCallBack, loadAsyn, layerId);
        }
    }
}
