/*
 * On guest creation, this replaces the order with parameter_1 copies of its first food and sets
 * foodItemCreatType to 1. An empty order is left untouched, and completion is reported either way.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    public class GuestSkill_20 : GuestSkillBase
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
            if (mClientItem.foodListIds.Length != 0)
            {
                // The first food is read before the array is replaced, because the new array
                // starts with null entries.
                var foodId = mClientItem.foodListIds[0];
                mClientItem.foodListIds = new string[mSkillData.parameter_1];
                // For example, ["a","b"] with parameter_1 = 3 becomes ["a","a","a"].
                for (var i = 0; i < mSkillData.parameter_1; i++)
                {
                    mClientItem.foodListIds[i] = foodId;
                }
                //模式二 tip时一起倒
                mClientItem.foodItemCreatType = 1;
            }
            DoCompleteAction();
        }
    }
}
