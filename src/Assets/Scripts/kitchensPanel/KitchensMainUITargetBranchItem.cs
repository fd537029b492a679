/*
 * Empty component whose Start and Update methods do nothing.
 */
using UnityEngine;

namespace Assets.Scripts.kitchensPanel
{
    public class KitchensMainUITargetBranchItem : MonoBehaviour
    {
        void Start()
        {
        }

        void Update()
        {

        }
    }
}
