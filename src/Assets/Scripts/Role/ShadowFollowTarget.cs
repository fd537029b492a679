/*
 * Every frame, places this object at Target's position plus OffsetVector3; with no Target it stays
 * put.
 */
namespace Assets.Scripts.Role
{
    using UnityEngine;

    public class ShadowFollowTarget : MonoBehaviour
    {
        public GameObject Target;
        public Vector3 OffsetVector3;

        void Update()
        {
            if (Target != null)
            {
                transform.position = Target.transform.position + OffsetVector3;
            }
        }
    }
}
