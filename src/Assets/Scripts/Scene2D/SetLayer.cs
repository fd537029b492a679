/*
 * Sets a scene object's depth from two inspector values, and at Start puts it on the SceneObj
 * layer that SceneRoot's click raycast accepts.
 */
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class SetLayer : MonoBehaviour
    {
        public int Layer = 0;

        [Range(0, 8)]
        public int Order;// 道具层级0  完美环境层级1= 其他环境2=   NPC3(其中Player是在最上层) ===动态对象5 
        void Start()
        {
            gameObject.layer = LayerMask.NameToLayer("SceneObj");
        }
        private void OnValidate()
        {
            ReSetValue();
        }

        public void ReSetValue()
        {
            // z = -(10*Layer + Order), so each Layer step spans ten Order slots; e.g. Layer 2,
            // Order 3 gives z = -23.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, (-10 * Layer - 1 * (float)Order));
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
