/*
 * Display object without animation: it keeps the base's empty hooks, so level and serving
 * animation calls have no effect.
 */
using UnityEngine;
using UDCore.UD.Unity;
using Assets.Scripts.FrameWork.Managers;


namespace Assets.Scripts.Scene2D
{
    public class SingleObjNormal : SingleObjBase
    {

        void Start()
        {
            base.Start();
        }

         

        void Update()
        {

        }
    }
}
