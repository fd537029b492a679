using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    /// <summary>
    /// A red-dot badge on a button. While enabled it is registered with TipPointManager and decides
    /// in CheckState whether its dot shows (OpenTip) or not (CloseTip); subclasses listen for their
    /// TipPoint event and check again. typeName, the class name, is the type the manager keeps
    /// content lists under ("TipPointShop", "TipPointUpBuild"...).
    /// </summary>
    public abstract class TipPointBase : MonoBehaviour
    {
        /// <summary>
        /// The dot, a child of the button this sits on.
        /// </summary>
        public GameObject objTip;

        /// <summary>
        /// Id TipPointManager gave this badge, 0 while unregistered.
        /// </summary>
        protected int tipId;

        public string typeName
        {
            get { return GetType().Name; }
        }

        public bool IsOpen
        {
            get { return objTip != null && objTip.activeSelf; }
        }

        private void OnEnable()
        {
            OnEnableDo();
        }

        private void OnDisable()
        {
            OnDisableDo();
        }

        /// <summary>
        /// Without a TipPointManager (it sits in the start scene) the badge stays as it is, since the
        /// checks read the manager's content lists.
        /// </summary>
        protected virtual void OnEnableDo()
        {
            if (TipPointManager.Instance != null)
            {
                tipId = TipPointManager.Instance.AddTip(this);
                CheckState();
            }
        }

        protected virtual void OnDisableDo()
        {
            if (TipPointManager.Instance != null && tipId != 0)
            {
                TipPointManager.Instance.RemoveTip(tipId);
            }
            tipId = 0;
        }

        /// <summary>
        /// Opens or closes the dot from the game's state.
        /// </summary>
        protected virtual void CheckState()
        {
        }

        protected void OpenTip()
        {
            if (objTip != null)
            {
                objTip.SetActive(true);
            }
        }

        protected void CloseTip()
        {
            if (objTip != null)
            {
                objTip.SetActive(false);
            }
        }
    }
}
