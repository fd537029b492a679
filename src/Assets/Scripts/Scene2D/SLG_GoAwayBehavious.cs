using UnityEngine;
namespace Assets.Scripts.Scene2D
{
    public class SLG_GoAwayBehavious : BaseBehavious
    {
        PlayerOrder pslg;
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);

            pslg = playerBase as PlayerOrder;
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.walk);
            // The guest returns along the path chosen when it arrived.
            playerBase.player2D.DoPath(SceneRoot.instance.pathRoot.SLG_BirthPath[pslg.pathIndex],OnMoveEnd,true,true);
        }
        void OnMoveEnd()
        {
            // Gone at once: the bubble follows its guest every frame and would look up the guest
            // removed next.
            DestroyImmediate(pslg.popItem.gameObject);
     
            // The guest is removed here and FinishBehavious is called without BehaviousEnd, so no
            // further behaviour is requested.
            SceneRoot.instance.playerRoot.RemovePlayer(playerBase.dicKey);

            FinishBehavious();
        }
        protected override void BehaviousEnd(EnumBehaviour eb)
        {
     
             base.BehaviousEnd(eb);
        }
    }
}
