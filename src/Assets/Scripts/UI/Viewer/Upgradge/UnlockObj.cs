/*
 * Holds references to one unlock entry's widgets and lets callers reparent it to a local position
 * at unit scale.
 */
namespace Assets.Scripts.UI.Viewer.Upgradge
{
    using UnityEngine;
    using UnityEngine.UI;
    public class UnlockObj : MonoBehaviour
    {
        public GameObject obj;
        public GameObject CoinObj;
        public Text coinText;
        public GameObject[] _arryStarRoot = new GameObject[3];

        public Image resIcon;
        public void SetPos(Transform parentRoot, Vector3 pos)
        {
            // SetParent keeps the world position by default, so local position and scale are set
            // again afterwards.
            transform.SetParent(parentRoot);
            transform.localPosition = pos;
            transform.localScale = Vector3.one;
        }
    }
}
