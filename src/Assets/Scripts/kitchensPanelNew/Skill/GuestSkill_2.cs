/*
 * Blanks some of a new guest's ordered foods and plays a confirmation effect when its order opens.
 * On ClientCreate it overwrites entries of foodListIds with "-1000": every entry when the list is
 * no longer than parameter_1, otherwise parameter_1 distinct random indices. On FoodNeedOpen it
 * plays the OK effect. Completion is reported after either event.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    public class GuestSkill_2 : GuestSkillBase
    {
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientCreate)
            {
                return true;
            }
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.FoodNeedOpen)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientCreate)
            {
                var foodCount = mClientItem.foodListIds.Length;
                // With 3 foods and parameter_1 = 5, all three are overwritten. This also keeps the
                // random draw below from seeking more distinct indices than exist.
                if (foodCount <= mSkillData.parameter_1)
                {
                    for (var i = 0; i < foodCount; i++)
                    {
                        mClientItem.foodListIds[i] = "-1000";
                    }
                }
                else
                {
                    var indexList = new List<int>();
                    // Repeated picks are rejected, so the loop draws until it has parameter_1
                    // different indices. For example, 6 foods with parameter_1 = 2 yields two
                    // distinct indices in 0..5.
                    while (indexList.Count < mSkillData.parameter_1)
                    {
                        // The integer overload of Range excludes its upper bound, so every index
                        // stays within 0..foodCount-1.
                        var index = UnityEngine.Random.Range(0, foodCount);
                        if (!indexList.Contains(index))
                        {
                            indexList.Add(index);
                        }
                    }
                    foreach (var index in indexList)
                    {
                        mClientItem.foodListIds[index] = "-1000";
                    }
                }
            }
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.FoodNeedOpen)
            {
                mClientItem.efCtr.PlayFxOK();
            }
            DoCompleteAction();
        }
    }
}
