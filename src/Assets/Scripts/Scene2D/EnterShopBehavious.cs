/*
 * Starts a customer's visit. It counts the customer as alive, walks it along one of the
 * inShopPaths picked at random and, on arrival, reports LineUp as the next step.
 */
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class EnterShopBehavious : BaseBehavious
    {

        void Start()
        {
           
        }

        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            SceneRoot.instance.playerRoot.alivePlayerNum++;
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.walk);
            int index = SceneRoot.instance.pathRoot.inShopPaths.Count;
            // Integer Random.Range excludes the upper bound, so with three paths RandomIndex is 0,
            // 1 or 2.
            int RandomIndex = UnityEngine.Random.Range(0,index);
            playerBase.player2D.DoPath(SceneRoot.instance.pathRoot.inShopPaths[RandomIndex],OnMoveEnd,true,false);
         

        }
        void OnMoveEnd()
        {
            BehaviousEnd(EnumBehaviour.LineUp);
        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
