using Assets.Scripts.UI;
using UnityEngine;

namespace Assets.Scripts.Component
{
    /// <summary>
    /// A top bar of resource counters. Each one registers with UIManager for as long as it exists,
    /// so that a screen showing its own bar (GetRewardPanel) can hide the others and show them
    /// again when it closes; hiding one does not unregister it.
    /// </summary>
    public class ComponentTopItemView : MonoBehaviour
    {
        private void Awake()
        {
            if (UIManager.Instance != null)
            {
                UIManager.Instance.AddTopResView(this);
            }
        }

        private void OnDestroy()
        {
            if (UIManager.Instance != null)
            {
                UIManager.Instance.RemoveResView(this);
            }
        }
    }
}
