/*
 * Keeps track of the behaviour a player runs and forwards each one, with this player's PlayerBase,
 * to the PlayerBehaviourManager singleton. StartBehavious finishes any attached BaseBehavious,
 * records the starting behaviour and runs it. BehaviousEnd chains to the next behaviour. LifeEnd
 * instead lowers the alive count and puts the player in the pool. Init must supply the PlayerBase
 * before any behaviour runs.
 */
using UnityEngine;
using UDCore.UD.Single;
using System;

namespace Assets.Scripts.Scene2D
{
    public class PlayerBehaviousCtr : MonoBehaviour
    {
        private PlayerBase playerBase;
        private EnumBehaviour[] behaviours = new EnumBehaviour[]{
            EnumBehaviour.LifeEnd,
            EnumBehaviour.LineUp,EnumBehaviour.BuyIce,EnumBehaviour.OutShop
        };
        // Use this for initialization
        void Start()
        {

        }
        public void StartBehavious(EnumBehaviour eb)
        {
            // Lets the attached BaseBehavious finish before the new behaviour starts.
            FinishBehavious();
            initialBehaviousEnum = eb;
            DoBehavious(eb);
        }
        void ReStartBehavious()
        {
            // Runs the behaviour given to the last StartBehavious again.
            DoBehavious(initialBehaviousEnum);
        }
        EnumBehaviour currentBehaviousEnum;
        EnumBehaviour initialBehaviousEnum;
        public void Init(PlayerBase pb)
        {
            playerBase = pb;
        }

        public void FinishBehavious()
        {
            BaseBehavious bb = this.GetComponent<BaseBehavious>();
            if (bb != null)
            {
                bb.FinishBehavious();
            }
        }
        /// <summary>
        /// 一个动作结束
        /// </summary>
        /// <param name="nextEB"></param>
        public void BehaviousEnd(EnumBehaviour nextEB)
        {
            // LifeEnd ends the chain, so no further behaviour is dispatched.
            if (nextEB.Equals(EnumBehaviour.LifeEnd))
            {
                LifeEnd();
            }
            else
            {
                DoBehavious(nextEB);
            }
        }
        void DoBehavious(EnumBehaviour eb)
        {
            currentBehaviousEnum = eb;
            TSingle<PlayerBehaviourManager>.Instance.DoBehavious(currentBehaviousEnum, playerBase);
        }
        void LifeEnd()
        {
            SceneRoot.instance.playerRoot.alivePlayerNum--;
            // Stores the player in the pool under its dicKey.
            SceneRoot.instance.playerRoot.dicPlayerPool.Add(playerBase.dicKey, playerBase);
        }
        void Update()
        {
        }
    }
}
