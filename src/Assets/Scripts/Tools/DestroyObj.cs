/*
 * After time seconds of scaled game time, passes this object's name to PoolManager.DestroyPool and
 * then destroys the object.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.Tools
{
    public class DestroyObj : MonoBehaviour
    {
        public float time = 0;
        void Start()
        {
            Invoke("DesObj", time);
        }

        void Update()
        {

        }

        public void DesObj()
        {
            TSingleBehaviour<PoolManager>.Instance.DestroyPool(gameObject.name);
            if (this != null)
            {
                Destroy(gameObject);
            }
        }
    }
}
