using System.Collections;
using Assets.Scripts.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// A resource counter that rolls its number from one value to another (gold, diamonds, stars,
    /// energy, vouchers, coins of a level). addStr formats the shown number, e.g. "{0}/35".
    /// </summary>
    public class RollNumber_Res : MonoBehaviour
    {
        /// <summary>
        /// The counter's text; taken from this object or its children when not set.
        /// </summary>
        public Text numText;

        /// <summary>
        /// Seconds a roll takes.
        /// </summary>
        public float rollTime = 0.5f;

        [HideInInspector]
        public string addStr = "{0}";

        private void Awake()
        {
            if (numText == null)
            {
                numText = GetComponentInChildren<Text>();
            }
        }

        /// <summary>
        /// Rolls from startNum to endNum; a new roll replaces one still running.
        /// </summary>
        public void DoResRoll(int startNum, int endNum)
        {
            StopAllCoroutines();
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(DoRoll(startNum, endNum));
            }
            else
            {
                SetNum(endNum);
            }
        }

        private IEnumerator DoRoll(int startNum, int endNum)
        {
            float time = 0f;
            while (time < rollTime)
            {
                SetNum((int)Mathf.Lerp(startNum, endNum, time / rollTime));
                yield return null;
                time += Time.deltaTime;
            }
            SetNum(endNum);
        }

        private void SetNum(int num)
        {
            numText.text = string.Format(addStr, Util.GetShortResNum(num));
        }
    }
}
