/*
 * Sends a served customer to a free object. GetCanUseObj picks one, ChoiseEventObj claims it and
 * the customer walks its inPath. Arrival reports UseObj.
 */
using UnityEngine;

namespace Assets.Scripts.Scene2D
{ 
    public class ChoiseObjBehavious:BaseBehavious
    {

        void Start()
        {
           
        }
        
     
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            string objEvent = SceneRoot.instance.pathRoot.GetCanUseObj();
            // A null result means no object can be used, so the customer goes straight to the
            // OutShop step.
            if (objEvent == null)
            {
                BehaviousEnd(EnumBehaviour.OutShop);
                return;
            }
            playerBase.ChoiseEventObj(objEvent);
            SceneObjBase sceneObj = SceneRoot.instance.pathRoot.objEventDic[objEvent];
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.walk_ice);
            // The customer carries the lorrovo while walking to the seat.
            playerBase.playerModleCtr.Equip("euip3d_lorrovo");
            playerBase.player2D.DoPath(sceneObj.inPath,OnInPositon);
        }
        void OnInPositon()
        {
            BehaviousEnd(EnumBehaviour.UseObj);
        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
