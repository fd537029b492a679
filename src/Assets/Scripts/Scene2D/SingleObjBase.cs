/*
 * Base for scene display objects: it keeps a link to an ObjGroup and exposes two virtual hooks,
 * PlayCurrentLevAnima and PlayServingAnima, which do nothing here and are overridden by the
 * animated subclasses.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;


namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 场景表现对象
    /// 
    /// </summary>
    public class SingleObjBase : ObjBase
    {
        /// <summary>
        /// Public so other code can assign the group, but hidden from the Inspector.
        /// </summary>
        [HideInInspector]
        public ObjGroup objGroup;

        protected void Awake()
        {
            base.Awake();
        }

        protected void Start()
        {

        }


        public virtual void PlayCurrentLevAnima()
        {

        }

        public virtual void PlayServingAnima()
        {

        }



        private void Update()
        {


        }





    }
}
