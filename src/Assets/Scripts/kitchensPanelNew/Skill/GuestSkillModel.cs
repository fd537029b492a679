/*
 * Three guest skills built on GuestSkillBase. Each overrides CheckSkillStart to pick the tracked
 * event it reacts to, and DoSkill to act. Skill 1 reacts to a positive satisfaction change within
 * configured tiers and plays the skill animation that changes the client's food list. Skill 10
 * hands a food to a client when food is received. Skill 11 opens a poke mini-game on completed
 * foods and turns its gold result into the panel's gain count.
 */
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.KitchensPanelClient;
using Assets.Scripts.UI;
using DG.Tweening;
using KitchensDefine;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    /// <summary>
    /// 给出的食物变得更好吃
    /// </summary>
    public class GuestSkill_1 : GuestSkillBase
    {
        /// <summary>
        /// One flag per threshold tier. Flags are set here but never cleared in this class.
        /// </summary>
        private List<bool> mChangeList = new List<bool> { false, false, false }; //是否切换的标志队列
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.SatisfactionChange)
            {
                if (null != datas && datas.Length >= 1)
                {
                    int change = 0;
                    // A value that does not parse leaves change at 0, so the skill does not start.
                    int.TryParse(datas[0].ToString(), out change);

                    if (change > 0)
                    {
                        // The first threshold the change does not exceed picks the tier. With
                        // parameters 10, 20 and 30, a change of 15 sets flag 1, and a change of 35
                        // returns false.
                        if (change <= mSkillData.parameter_1)
                        {
                            mChangeList[0] = true;
                            return true;
                        }
                        else if (change <= mSkillData.parameter_2)
                        {
                            mChangeList[1] = true;
                            return true;
                        }
                        else if (change <= mSkillData.parameter_3)
                        {
                            mChangeList[2] = true;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            mClientViewItem.PlaySkillAni(mClientItem.ChangeClienFoodList);
        }


        protected override void ItemDispose()
        {
            mChangeList = null;
            base.ItemDispose();
        }
    }

    /// <summary>
    /// 直接完成随机的某一个食物
    /// </summary>
    public class GuestSkill_10 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.GetFood)
            {
                return true;
            }
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // Mode 1 gives the food configured in parameter_2 to this client. Mode 2 takes a food
            // id from datas[1] and an index from datas[2], which must be a string and an int for
            // the casts to succeed.
            if (mSkillData.parameter_1 == 1)
            {
                mOprationPanel.GiveClientFood(mSkillData.parameter_2, mClientItem.ClientIndex);
            }
            else if (mSkillData.parameter_1 == 2)
            {
                string foodId = (string)datas[1];
                int index = (int)datas[2];
                mOprationPanel.GiveClientFood(foodId, index, mSkillData.parameter_2, mClientItem.ClientIndex);
            }
            DoCompleteAction();
        }
    }

    /// <summary>
    /// 已完成的食物可以进行敲木鱼游戏
    /// </summary>
    public class GuestSkill_11 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.ReadyMoveByCompleteFoods)
            {
                return true;
            }
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // No game opens once the level is settling. The game is set up with a fixed count of
            // 10 and both skill parameters.
            if (!GameLevelManagerNew.Instance.IsSettle)
            {
                int count = 10;
                UIManager.Instance.ShowUI(PanelViewName.KitChensPokeGame,
                    (result) =>
                    {
                        (result.BaseView as GamePokeMole).Init(SkillData.parameter_1, count,
                            SkillData.parameter_2, GameEndCallBack);
                    }, true, -1); 
            }
        }

        /// <summary>
        /// 敲木鱼结束
        /// </summary>
        /// <param name="goldNum"></param>
        private void GameEndCallBack(int goldNum)
        {
            // Without an operation panel, the game's gold result is dropped.
            if (null != mOprationPanel)
            {
                goldNum = mOprationPanel.GetGainTip(goldNum);
                mOprationPanel.SetGainCount(0, goldNum);
            }
        }

        /// <summary>
        /// 完成时播放村民抱着金钱跳舞的动画
        /// </summary>
        public override bool PlayEspeciallyHappyWhenComplete => true;
    }
}
