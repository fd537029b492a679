/*
 * Walks a customer out of the shop along one randomly chosen outShopPaths path, using the walk_ice
 * animation while holding the equipped item. On arrival it unequips the item and reports LifeEnd.
 */
using UnityEngine;
namespace Assets.Scripts.Scene2D
{
    public class OutShopBehavious : BaseBehavious
    {
 
        void Start()
        {
           
        }
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            int index = SceneRoot.instance.pathRoot.outShopPaths.Count;
            // Integer Random.Range never returns the count itself, so the index stays within
            // outShopPaths.
            int RandomIndex = UnityEngine.Random.Range(0, index);

            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.walk_ice);
            // The customer leaves holding lorrovo, which is removed only on arrival.
            playerBase.playerModleCtr.Equip("euip3d_lorrovo");
            playerBase.player2D.DoPath(SceneRoot.instance.pathRoot.outShopPaths[RandomIndex],OnMoveEnd);
  

        }
        void OnMoveEnd()
        {
            playerBase.playerModleCtr.UnEquip();
            BehaviousEnd(EnumBehaviour.LifeEnd);
  
        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
