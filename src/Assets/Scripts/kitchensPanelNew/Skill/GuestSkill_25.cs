/*
 * Adds a value effect built from skillOrderValue[0] and parameter_1 when the guest is created, and
 * refreshes its down speed. After that, each SatisfactionChange is checked until satisfaction is
 * 0.25 or below. At that point the ticking effect plays once and isShowEffected stops any further
 * checks.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //手机
    public class GuestSkill_25 : GuestSkillBase
    {
        int speedCtrID;
        /// <summary>
        /// Reset on ClientCreate. Once set, CheckSkillStart ignores later satisfaction changes.
        /// </summary>
        bool isShowEffected;

        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientCreate)
            {
                isShowEffected = false;
                return true;
            }
            else if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.SatisfactionChange && !isShowEffected)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientCreate)
            {
                speedCtrID = mClientItem.efValueCounter.AddEffect(GetType().Name, skillOrderValue[0][0], skillOrderValue[0][1], mSkillData.parameter_1);
                mClientItem.UpdateDownSpeed();
            }
            else if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.SatisfactionChange && mClientItem.ClientProgressValue <= 0.25f)
            {
                isShowEffected = true;
                //特效
                mClientItem.efCtr.PlayFxTicTak();
            }
            DoCompleteAction();
        }
        protected override void ItemDispose()
        {
            base.ItemDispose();
        }
    }
}
