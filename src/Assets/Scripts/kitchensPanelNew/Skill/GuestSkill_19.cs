/*
 * After food is first needed, this listens for a food-discard event and forwards it to the client
 * item. CheckSkillStart registers at most one listener per cycle and returns false in every case,
 * so DoSkill is not reached through it. The listener removes itself and clears mSkillStart on the
 * first discard, which lets the next FoodNeedOpen register again.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //激情订单(食物烧毁后不丢弃)
    public class GuestSkill_19 : GuestSkillBase
    {
        /// <summary>
        /// True while a discard listener is registered, which stops a second one from being added.
        /// </summary>
        bool mSkillStart;
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.FoodNeedOpen&&!mSkillStart)
            {
                mSkillStart = true;
                EventMgr.Instance.AddEventListener<Transform>(EnumEventType.Kitchen_Food_Discarded, OnFoodDiscarded);
            }
            return false;
        }
        void OnFoodDiscarded(CoreEvent<Transform> e)
        {
            EventMgr.Instance.RemoveEventListener<Transform>(EnumEventType.Kitchen_Food_Discarded, OnFoodDiscarded);
            mSkillStart = false;
            mClientItem.OnFoodDiscarded();
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
        }
        protected override void ItemDispose()
        {
            // The listener is removed here as well, since disposal can happen before any discard
            // arrives.
            EventMgr.Instance.RemoveEventListener<Transform>(EnumEventType.Kitchen_Food_Discarded, OnFoodDiscarded);
            base.ItemDispose();
        }
    }
}
