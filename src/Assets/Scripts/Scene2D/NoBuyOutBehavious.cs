/*
 * Sends away a customer, such as one turned away by a full line. It walks one randomly chosen
 * NoBuyOutPaths path and then reports LifeEnd.
 */
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class NoBuyOutBehavious : BaseBehavious
    {
 
        void Start()
        {
           
        }
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            int index = SceneRoot.instance.pathRoot.NoBuyOutPaths.Count;
            int RandomIndex = UnityEngine.Random.Range(0, index);

            // DoAnimation is not called again for a customer whose model is already walking.
            if(playerBase.playerModleCtr.GetState() != NPCAnimaState.walk)
                playerBase.playerModleCtr.DoAnimation(NPCAnimaState.walk);
            playerBase.player2D.DoPath(SceneRoot.instance.pathRoot.NoBuyOutPaths[RandomIndex],OnMoveEnd);
   
        }
        void OnMoveEnd()
        {
            BehaviousEnd(EnumBehaviour.LifeEnd);

        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
