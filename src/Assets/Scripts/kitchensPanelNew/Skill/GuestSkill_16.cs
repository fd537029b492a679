/*
 * Once the guest reaches its target point, this sends parameter_1, negated, to the operation
 * panel's ExcuteSkill every parameter_2 seconds. The repetition ends when the guest is no longer
 * in place or when the item is disposed.
 */
using System;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //指定时间累计加热总时间
    public class GuestSkill_16 : GuestSkillBase
    {
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientMoveTargetPoint)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            SkillStart();
            DoCompleteAction();
        }

        void SkillStart()
        {
            // The first call waits one full interval, so parameter_2 = 3 fires at 3, 6 and 9
            // seconds.
            InvokeRepeating("SkillAction", mSkillData.parameter_2, mSkillData.parameter_2);
        }

        void SkillAction()
        {
            // The check runs on every tick, so a guest that leaves stops the repetition at the
            // next interval rather than immediately.
            if (!mClientItem.isIn)//不在时 移除
            {
                CancelInvoke("SkillAction");
                return;
            }
            // A parameter_1 of 5 is sent as -5.
            mOprationPanel.ExcuteSkill(mClientItem.ClientIndex, mSkillData.Type, mSkillData.parameter_1 * -1);
        }

        protected override void ItemDispose()
        {
            CancelInvoke("SkillAction");
        }
    }
}
