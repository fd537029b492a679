/*
 * Reports completion right away on guest creation. It also overrides SatisfactionDownEnable to
 * false, so any code reading that flag sees satisfaction decrease disabled for this guest.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    public class GuestSkill_22 : GuestSkillBase
    {
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientCreate)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            DoCompleteAction();
        }
        /// <summary>
        /// The value is a constant false, independent of any event or skill data.
        /// </summary>
        public override bool SatisfactionDownEnable { get { return false; } }
        protected override void ItemDispose()
        {
            base.ItemDispose();
        }
    }
}
