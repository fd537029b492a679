/*
 * Shows one of three child markers, lev1 to lev3, to match a level number, and hides the other
 * two. Start replaces the three fields with children found by those names.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.Scene2DBuilding
{
    public class S2DBLevTip : MonoBehaviour
    {
        public GameObject lev1;
        public GameObject lev2;
        public GameObject lev3;

        void Start()
        {
            lev1 = transform.Find("lev1").gameObject;
            lev2 = transform.Find("lev2").gameObject;
            lev3 = transform.Find("lev3").gameObject;
        }

        public void SetLev(int lev)
        {
            switch (lev)
            {
                case 1:
                    lev1.SetActive(true);
                    lev2.SetActive(false);
                    lev3.SetActive(false);
                    break;
                case 2:
                    lev1.SetActive(false);
                    lev2.SetActive(true);
                    lev3.SetActive(false);
                    break;
                case 3:
                    lev1.SetActive(false);
                    lev2.SetActive(false);
                    lev3.SetActive(true);
                    break;
                // Any level outside 1 to 3, such as 0 or 4, falls back to showing lev1, the same
                // as level 1.
                default:
                    lev1.SetActive(true);
                    lev2.SetActive(false);
                    lev3.SetActive(false);
                    break;
            }
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
