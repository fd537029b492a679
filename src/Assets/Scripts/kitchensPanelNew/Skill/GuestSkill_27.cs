/*
 * When the guest reaches its target point, this applies a satisfaction buff through BufCtrl and
 * adds a value effect to the guest itself, both using skillOrderValue[0][1]. It then refreshes the
 * panel's down speed and plays the hate animation on all clients every three seconds. ItemDispose
 * stops the animation, rolls back the buff by its id and refreshes the speed again.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;
using Assets.Scripts.KitchensPanelClient.Buf;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //DD狗 - 奇葩
    public class GuestSkill_27 : GuestSkillBase
    {
        int allSpeedId;
        int selfSpeedId;
        float mChangeStatisfactionValue;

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
            // The returned id is kept so that ItemDispose can undo this exact buff.
            allSpeedId = BufCtrl.Instance.ChangeBufStatisfaction(GetType().Name, mSkillData.parameter_1, skillOrderValue[0][1]);
            selfSpeedId = mClientItem.efValueCounter.AddEffect(GetType().Name, 1, skillOrderValue[0][1], 0);
            mOprationPanel.UpdateDownSpeed();
            // With zero delay the animation plays at once, then every 3 seconds until disposal.
            InvokeRepeating("PlayHate", 0, 3f);
            DoCompleteAction();
        }

        void PlayHate()
        {
            mClientItem.panel.PlayAllClientHate();
        }

        protected override void ItemDispose()
        {
            CancelInvoke("PlayHate");
            // The rollback is skipped when either BufCtrl.Instance or mSkillData is null.
            if (BufCtrl.Instance != null && mSkillData != null)
                BufCtrl.Instance.BackChangeBuf(allSpeedId);
            mOprationPanel.UpdateDownSpeed();
            base.ItemDispose();
        }
    }
}
