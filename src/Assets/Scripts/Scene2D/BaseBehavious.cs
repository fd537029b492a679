/*
 * Base for each customer step: Behavious stores the PlayerBase; BehaviousEnd reports the next
 * EnumBehaviour to playerBehavious, then disables and destroys this component.
 */
using UnityEngine;
namespace Assets.Scripts.Scene2D
{
    public class BaseBehavious : MonoBehaviour,InterfaceBehavious
    {
        protected PlayerBase playerBase;
        public virtual void Behavious(PlayerBase pb)
        {
            playerBase = pb;
        }
        protected virtual void BehaviousEnd(EnumBehaviour eb)
        {
            playerBase.playerBehavious.BehaviousEnd(eb);
            FinishBehavious();
        }
        public void FinishBehavious()
        {
            enabled = false;
            Destroy(this);
        }

     
    }

}
