/*
 * Shows "+price" popups from a pool of three text objects, so gains in quick succession each get
 * their own popup. Start builds the pool from the assigned tip plus two clones under this
 * transform. ShowTip fills the next slot and advances in a ring: 0, 1, 2, 0.
 */
using UnityEngine;

namespace Assets.Scripts.kitchensPanel
{
    public class KitchensMainUICombo : MonoBehaviour
    {
        public GameObject priceTip;

        private System.Collections.Generic.Dictionary<int, GameObject> objList;
        int index;

        private void Start()
        {
            index = 0;
            objList = new System.Collections.Generic.Dictionary<int, GameObject>();
            objList.Add(0, priceTip);
            for (int i = 1; i < 3; i++)
            {
                objList.Add(i, GameObject.Instantiate(priceTip, transform));
            }
        }

        public void ShowTip(int price)
        {
            objList[index].GetComponent<UnityEngine.UI.Text>().text = "+" + price.ToString();
            // Turning the object off and on again raises OnEnable even if the slot is still active
            // from an earlier tip, so its display restarts.
            objList[index].SetActive(false);
            objList[index].SetActive(true);
            index++;
            if (index >= 3)
                index = 0;
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
