/*
 * Base for path holders: Awake calls the virtual Init, which fills paths with every iTweenPath on
 * this object and its children, so subclasses can read paths after base.Awake.
 */
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class Scene2DPathBase : MonoBehaviour
    {
        public iTweenPath[] paths;

        protected void Awake()
        {

            Init();

        }

        protected  void Start()
        {

        }

        public virtual void Init()
        {
            paths = GetComponentsInChildren<iTweenPath>();

        }



        public void Update()
        {

        }

    }
}
