/*
 * Shows or hides one star's marker object for StarProgress.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Component
{
    public class StarSlot : MonoBehaviour
    {
        public GameObject slotTag;

        public void Reset(bool isShow)
        {
            slotTag.SetActive(isShow);
        }
    }
}
