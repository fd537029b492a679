/*
 * Gathers child iTweenPath components via the base Awake, then registers with SceneRoot's path
 * root through RigistSLG_BirthPath.
 */
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class SLG_BirthPath : Scene2DPathBase
    {
        void Awake()
        {
            // Runs first, so paths is filled before registration.
            base.Awake();
 
            SceneRoot.instance.pathRoot.RigistSLG_BirthPath(this);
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
