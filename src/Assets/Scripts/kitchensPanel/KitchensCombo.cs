using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanel
{
    /// <summary>
    /// Combo counter of the Combo challenge, on KitchensMainUI: the count as text, one light per
    /// combo step lit up to the count, and a punch animation when the count goes up.
    /// </summary>
    public class KitchensCombo : MonoBehaviour
    {
        public Text texCount;

        /// <summary>
        /// Lights of the steps, the first for a combo of 1.
        /// </summary>
        public List<GameObject> comboLights = new List<GameObject>();

        public Animation aniCombo;
        public string aniName = "Ani_public_fangda";

        private int mComboCount;

        public int ComboCount
        {
            get { return mComboCount; }
        }

        /// <summary>
        /// Shows count; 0 clears the counter.
        /// </summary>
        public void SetComboCount(int count)
        {
            bool isUp = count > mComboCount;
            mComboCount = count;
            if (texCount != null)
            {
                texCount.text = count > 0 ? count.ToString() : string.Empty;
            }
            for (int i = 0; i < comboLights.Count; i++)
            {
                if (comboLights[i] != null)
                {
                    comboLights[i].SetActive(i < count);
                }
            }
            if (isUp && aniCombo != null && aniCombo.GetClip(aniName) != null)
            {
                aniCombo.Stop();
                aniCombo.Play(aniName);
            }
        }
    }
}
