/*
 * Drives the shop button's tip marker together with an optional effect object and an Animator
 * trigger. On each TipPointShopButton event, CheckState reads the scene list the TipPointManager
 * holds for this marker's typeName. It combines that list with shop and order data, then either
 * opens the tip with the effect on or closes it with the effect off.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    public class TipPointShop : TipPointBase
    {

        public GameObject fx;

        private Animator animator;

        protected override void OnEnableDo()
        {
            // The Animator is fetched on every enable, before the base logic runs, and may be
            // null.
            animator = GetComponent<Animator>();
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointShopButton, OnTipPointShopCall);
        }

        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointShopButton, OnTipPointShopCall);
        }

        void OnTipPointShopCall(CoreEvent<bool> e)
        {
            CheckState();
        }
        public void SetFx(bool isActive)
        {
            if (fx != null)
            {
                fx.SetActive(isActive);
            }
        }

        protected override void CheckState()
        {
            // If the manager has no list for typeName, nothing changes and the marker keeps its
            // current state.
            ArrayList ar = TipPointManager.Instance.GetTypeContent(typeName);
            if (ar != null)
            {
                // Opens when the current scene is not in the list, when the TipPointUpBuild list
                // lacks the scene and a build can be bought, or when a shop order has finished.
                // Otherwise the tip and effect are turned off.
                if (!ar.Contains(TSingleBehaviour<GameDataManager>.Instance.currentSceneName) ||
                     ((!TipPointManager.Instance.CheckTypeContant("TipPointUpBuild", TSingleBehaviour<GameDataManager>.Instance.currentSceneName) &&
                     TSingleBehaviour<GameDataManager>.Instance.GetDataShop.CheckCanBuyBuild()) ||
                     TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo.CheckHasOrderByShopHasFinished())
                     )
                {
                    if(animator != null)
                    {
                        animator.SetTrigger("state");
                    }
                    SetFx(true);
                    OpenTip();
                }
                else
                {
                    SetFx(false);
                    CloseTip();
                }
            }
        }
    }
}
