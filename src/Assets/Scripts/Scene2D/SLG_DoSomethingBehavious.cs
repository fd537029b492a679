/*
 * Moves an order guest to its waiting spot and keeps it busy there. The path index comes from
 * SpeGuestReadyIndex and is stored on the PlayerOrder. On arrival the guest turns idle and its
 * ready, pop-up and hand-item flags are set. A random talk or think animation then plays every 3 s
 * until BehaviousEnd cancels it.
 */
using UnityEngine;
namespace Assets.Scripts.Scene2D
{
    public class SLG_DoSomethingBehavious:BaseBehavious
    {
        string[] animationsDo = new string[] { NPCAnimaState.talk1, NPCAnimaState.talk2, NPCAnimaState.think };
        PlayerOrder pslg;
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            pslg = playerBase as PlayerOrder;
            pslg.pathIndex = SceneRoot.instance.OrderGuestHandle.SpeGuestReadyIndex;
            playerBase.player2D.DoPath(SceneRoot.instance.pathRoot.SLG_BirthPath[pslg.pathIndex], OnMoveEnd, true, false);
        }
        void OnMoveEnd()
        {
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.idle);
            pslg.isReady = true;
            pslg.isShowPop = true;
            pslg.isShowHandItem = true;
            InvokeRepeating("DoSomeSthing",0,3);
        }
        void DoSomeSthing()
        {
            int indexAnim = Random.Range(0, animationsDo.Length);
     
            playerBase.playerModleCtr.DoAnimation(animationsDo[indexAnim]);
        }
        protected override void BehaviousEnd(EnumBehaviour eb)
        {
     
            // CancelInvoke stops the repeating DoSomeSthing call before the base method destroys
            // this component.
            CancelInvoke();
            base.BehaviousEnd(eb);
        }
    }
}
