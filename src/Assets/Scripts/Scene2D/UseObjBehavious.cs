/*
 * Keeps a seated customer eating. sit_eat is played five times with waits in between, and then
 * LeaveObj is reported as the next step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace Assets.Scripts.Scene2D
{
    public class UseObjBehavious : BaseBehavious
    {
        void Start()
        {
           
        }
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            StartCoroutine(waitDoSitDown());
        }

        IEnumerator waitDoSitDown()
        {
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.sit_eat);
            // Integer Random.Range excludes its upper bound, so the waits are 7 or 8, 6, 3, 8 and
            // 3 seconds, about 27 or 28 seconds in all.
            yield return new WaitForSeconds(Random.Range(7, 9));
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.sit_eat);
            yield return new WaitForSeconds(Random.Range(6, 7));
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.sit_eat);
            yield return new WaitForSeconds(Random.Range(3, 4));
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.sit_eat);
            yield return new WaitForSeconds(Random.Range(8, 9));
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.sit_eat);
            yield return new WaitForSeconds(Random.Range(3, 4));
            BehaviousEnd(EnumBehaviour.LeaveObj);

        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
