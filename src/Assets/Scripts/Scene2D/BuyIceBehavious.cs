/*
 * Runs the step at the counter. The customer turns toward amyPB's x, y position and plays a think
 * or talk animation for a fixed time. It then frees the head of the line-up queue and reports
 * ChoiseObj as the next step.
 */
using System.Collections;
using System.Collections.Generic; 
using UnityEngine;

namespace Assets.Scripts.Scene2D
{ 
    public class BuyIceBehavious:BaseBehavious
    {
 
        void Start()
        {
           
        }
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            playerBase.playerCtr.SetDir(playerBase.player2D.GetAngerByTarget(new Vector2( SceneRoot.instance.playerRoot.amyPB.player2D.transform.position.x, SceneRoot.instance.playerRoot.amyPB.player2D.transform.position.y)));
            StartCoroutine(DoSomething());
        }
        IEnumerator DoSomething()
        {
            // Random.Range on ints excludes the upper bound, so type is 0 or 1: think for 1.5 s or
            // talk1 for 2.5 s.
            int type = UnityEngine.Random.Range(0, 2);
            if(type==0)
            {
                playerBase.playerModleCtr.DoAnimation(NPCAnimaState.think);
                yield return new WaitForSeconds(1.5f);
            }
            else if (type == 1)
            {
                playerBase.playerModleCtr.DoAnimation(NPCAnimaState.talk1);
                yield return new WaitForSeconds(2.5f);
            }
            else
            {
                playerBase.playerModleCtr.DoAnimation(NPCAnimaState.talk2);
                yield return new WaitForSeconds(5.5f);
            }
            // The guard keeps Dequeue from running on an empty queue. Removing the head lets the
            // customers polling in LineUpBehavious see their index drop by one.
            if(SceneRoot.instance.pathRoot.LineUpPlayers.Count>0)
            {
                SceneRoot.instance.pathRoot.LineUpPlayers.Dequeue();
            }
            BehaviousEnd(EnumBehaviour.ChoiseObj);

        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
