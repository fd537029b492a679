/*
 * Base behaviour for guest skills. Init binds the panel, client item and view, looks up the
 * skill's config row by ID and calls InitData only when the row is found. Execute stores a
 * completion action, then calls DoSkill if CheckSkillStart approves and skill data exists;
 * otherwise it calls DontExcuteAction, which by default just runs the completion. The base check
 * returns false, so the base class never runs a skill on its own and subclasses override the
 * check, the skill and the flags. Two properties parse config strings into integer pairs on first
 * read and cache them until OnDestroy.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.KitchensPanelClient;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    /// <summary>
    /// 角色技能基础模块
    /// </summary>
    public class GuestSkillBase : MonoBehaviour, IGuestSkill
    {
        protected KitchensPanelNew mOprationPanel;
        protected KitchensClientItemNew mClientItem;
        protected KitchensClientSpecialNew mClientViewItem;
        protected Class_skill mSkillData;
        protected Action mCompleteAction;

        /// <summary>
        /// Parses Skillorder as '|'-separated entries, each made of two '_'-separated integers; for
        /// example "1_2|3_4" gives [1,2] and [3,4]. Entries without exactly two parts are skipped,
        /// and a part that is not a number makes int.Parse throw.
        /// </summary>
        protected List<int[]> skillOrderValue
        {
            get
            {
                // The list is built once and cached; if it is read before Init sets the skill
                // data, the empty result stays cached.
                if (mSkillOrder == null)
                {
                    mSkillOrder = new List<int[]>();
                    if (mSkillData != null && mSkillData.Skillorder != null)
                    {
                        var items = mSkillData.Skillorder.Split('|');
                        foreach (var item in items)
                        {
                            var value = item.Split('_');
                            if (value.Length == 2)
                            {
                                int[] valueArr = new[] { int.Parse(value[0]), int.Parse(value[1]) };
                                mSkillOrder.Add(valueArr);
                            }
                        }
                    }
                }
                return mSkillOrder;
            }
        }

        /// <summary>
        /// Splits each non-empty SatisfactionValue string on ',' into a pair, so "10,5" gives
        /// [10,5]; strings of any other shape are skipped, and the result is cached just like
        /// skillOrderValue.
        /// </summary>
        protected List<int[]> SatisfactionValue
        {
            get
            {
                if (mValues == null)
                {
                    mValues = new List<int[]>();
                    if (mSkillData != null && mSkillData.SatisfactionValue != null)
                    {
                        int length = mSkillData.SatisfactionValue.Length;
                        if (length > 0)
                        {
                            for (int i = 0; i < length; i++)
                            {
                                if (!string.IsNullOrEmpty(mSkillData.SatisfactionValue[i]))
                                {
                                    var value = mSkillData.SatisfactionValue[i].Split(',');
                                    if (value.Length == 2)
                                    {
                                        int[] valueArr = new[] { int.Parse(value[0]), int.Parse(value[1]) };
                                        mValues.Add(valueArr);
                                    }
                                }
                            }
                        }
                    }
                }
                return mValues;
            }
        }
        
        public void Init(KitchensPanelNew panel, KitchensClientItemNew item, KitchensClientSpecialNew special, string originskillID)
        {
            mOprationPanel = panel;
            mClientItem = item;
            mClientViewItem = special;

            // With an unknown ID, mSkillData stays null, InitData is not called, and Execute
            // always takes the no-skill path.
            if (Class_skill.Data.ContainsKey(originskillID))
            {
                mSkillData = Class_skill.Data[originskillID];
                InitData();
            }
            else
            {
                mSkillData = null;
            }
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        protected virtual void InitData()
        {
            
        }

        public void Execute(EnumTrackEvent trackevent, Action completeAction, params object[] datas)
        {
            mCompleteAction = completeAction;
            // CheckSkillStart runs before the null test on the data, so an override is called even
            // when no skill data exists.
            if (CheckSkillStart(trackevent, datas) && mSkillData != null)
            {
                DoSkill(trackevent, datas);
            }
            else
            {
                DontExcuteAction();
            }
        }

        /// <summary>
        /// An override that does not call the base method leaves the completion action unrun on
        /// this path.
        /// </summary>
        protected virtual void DontExcuteAction()
        {
            DoCompleteAction();
        }

        /// <summary>
        /// 检测技能开关
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            return false;
        }

        /// <summary>
        /// 技能执行
        /// </summary>
        protected virtual void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
        }

        public string SkillID
        {
            get
            {
                // Returns an empty string when no skill data was found.
                return SkillData != null ? SkillData.ID : string.Empty;
            }
        }

        public Class_skill SkillData
        {
            get
            {
                return mSkillData;
            }
        }

        /// <summary>
        /// Default flags that subclasses may override: especially-happy false, sequence order
        /// false, satisfaction drop allowed true.
        /// </summary>
        public virtual bool PlayEspeciallyHappyWhenComplete
        {
            get
            {
                return false;
            }
        }

        public virtual bool SequenceOrder
        {
            get
            {
                return false;
            }
        }

        public virtual bool SatisfactionDownEnable
        {
            get
            {
                return true;
            }
        }

        #region 数据释放
        /// <summary>
        /// Lets a subclass release its own resources first, then drops every reference, including
        /// the parsed caches.
        /// </summary>
        private void OnDestroy()
        {
            ItemDispose();
            mOprationPanel = null;
            mClientItem = null;
            mClientViewItem = null;
            mCompleteAction = null;
            mSkillData = null;
            mValues = null;
            mSkillOrder = null;
        }

        protected virtual void ItemDispose()
        {

        }
        #endregion
        /// <summary>
        /// Runs the stored completion each time it is called; the action is not cleared here, so
        /// calling this again runs it again.
        /// </summary>
        protected void DoCompleteAction()
        {
            if (mCompleteAction != null)
            {
                mCompleteAction();
            }
        }

        #region Datas
        private List<int[]> mValues;
        private List<int[]> mSkillOrder;
        #endregion

        private IGuestSkill _guestSkillImplementation;

    }
}
