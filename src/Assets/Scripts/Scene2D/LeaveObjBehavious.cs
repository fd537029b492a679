/*
 * Makes a customer get up. The held item is removed and the customer stands for one second. It
 * then walks the outPath of the object it used and finally reports LifeEnd.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace Assets.Scripts.Scene2D
{
    public class LeaveObjBehavious:BaseBehavious
    { 
 
        void Start()
        {
           
        }
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            StartCoroutine(WaitDoSomrThing());
        }
    IEnumerator WaitDoSomrThing()
        {
            playerBase.playerModleCtr.UnEquip();
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.stand);
            yield return new WaitForSeconds(1f);
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.walk);
            // The outPath comes from the object keyed by useObjEventID, and it is read ahead of
            // the LeaveEventObj call.
            string path = SceneRoot.instance.pathRoot.objEventDic[playerBase.useObjEventID].outPath;
            playerBase.LeaveEventObj();
            playerBase.player2D.DoPath(path,OnInPositon);
        }
        void OnInPositon()
        {
            BehaviousEnd(EnumBehaviour.LifeEnd);
        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
