/*
 * Base class for scene objects that customers walk to. Awake reads the path names from the
 * iTweenPath components on the "InPath" and "OutPath" children. RigistEvent and RemoveEvent add or
 * remove the object at SceneRoot's path root; ObjGroup.Init calls RigistEvent. A Player-layer
 * collider entering the trigger gets this object's sort layer and order from SetLayer, and leaving
 * restores the player. The two animation methods are empty hooks for subclasses.
 */
using UnityEngine;
using UDCore.UD.Unity;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 场景摆放的所有物件的父类，主要处理Path服务
    /// </summary>
    public class SceneObjBase : ObjBase
    {
        [HideInInspector]
        public string eventID = "";
        [HideInInspector]
        public SceneObjState sceneObjState;

        [HideInInspector]
        public string inPath;
        [HideInInspector]
        public string outPath;
        [HideInInspector]
        public ObjGroup objGroup;

        protected SetLayer layer;
        /// <summary>
        /// Hides ObjBase.Awake and calls it first, so ObjBeShow is set before subclasses use it.
        /// </summary>
        protected new void Awake()
        {
            base.Awake();
            layer = GetComponent<SetLayer>();
            // Requires children named "InPath" and "OutPath" that each carry an iTweenPath.
            inPath = transform.Find("InPath").GetComponent<iTweenPath>().pathName;
            outPath = transform.Find("OutPath").GetComponent<iTweenPath>().pathName;
        }

        protected new void Start()
        {
        }

        public void RigistEvent()
        {
            SceneRoot.instance.pathRoot.RigistEvent(this);
        }

        public void RemoveEvent()
        {
            SceneRoot.instance.pathRoot.RemoveEvent(this);
            // Logs the event id at error level on every removal.
            Debug.LogError("RemoveEvent:" + eventID );
        }

        //场景物件的统一层级系
        void OnTriggerEnter2D(Collider2D collision)
        {
            // Only colliders on the "Player" layer change sorting; others are ignored.
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                Player2D p2d = collision.GetComponent<Player2D>();
                if (p2d != null)
                {
                    // Uses the SetLayer read in Awake, so the object needs that component for
                    // players to sort with it.
                    p2d.UseObjChangeZ(layer.Layer, layer.Order);
                }
            }

        }

        void OnTriggerExit2D(Collider2D collision)
        {
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                Player2D p2d = collision.GetComponent<Player2D>();
                if (p2d != null)
                {
                    p2d.UnUseObj();
                }
            }
        }
        /// <summary>
        /// Empty by default; ObjGroup.Init calls one of these two on each child.
        /// </summary>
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
