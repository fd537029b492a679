using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// An energy display that knows unlimited energy: while enabled it is registered with
    /// InfenergyManager, which tells it when the unlimited time starts and ends (Reset) and gives it
    /// the time left each frame (UpdateLeftText).
    /// </summary>
    public class InfenergySlot : MonoBehaviour
    {
        /// <summary>
        /// Shown while energy is unlimited.
        /// </summary>
        public GameObject objInf;
        /// <summary>
        /// The usual energy count, hidden while energy is unlimited.
        /// </summary>
        public GameObject objNormal;
        /// <summary>
        /// Time left of the unlimited energy, "mm:ss".
        /// </summary>
        public Text texLeftTime;

        private bool mIsInf;

        public bool IsInf
        {
            get { return mIsInf; }
        }

        private void OnEnable()
        {
            TSingleBehaviour<InfenergyManager>.Instance.AddInfenergySlot(this);
        }

        private void OnDisable()
        {
            TSingleBehaviour<InfenergyManager>.Instance.ClearInfenergySlot(this);
        }

        public void Reset(bool isInf)
        {
            mIsInf = isInf;
            if (objInf != null)
            {
                objInf.SetActive(isInf);
            }
            if (objNormal != null)
            {
                objNormal.SetActive(!isInf);
            }
            if (texLeftTime != null)
            {
                texLeftTime.gameObject.SetActive(isInf);
                if (!isInf)
                {
                    texLeftTime.text = string.Empty;
                }
            }
        }

        public void UpdateLeftText(string str)
        {
            if (texLeftTime != null)
            {
                texLeftTime.text = str;
            }
        }
    }
}
