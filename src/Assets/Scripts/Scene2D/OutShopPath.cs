/*
 * Gathers child iTweenPath components via the base Awake, then registers with SceneRoot's path
 * root through RigistOutShopPath.
 */
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class OutShopPath : Scene2DPathBase
    {
        void Awake()
        {
            // Runs first, so paths is filled before registration.
            base.Awake();

            SceneRoot.instance.pathRoot.RigistOutShopPath(this);
        }

        void Start()
        {

            base.Start();
        }

         

        void Update()
        {

        }
    }
}
