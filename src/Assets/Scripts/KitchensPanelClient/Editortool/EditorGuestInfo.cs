using UnityEngine;

namespace Assets.Scripts.KitchensPanelClient.Editortool
{
    /// <summary>
    /// 顾客表数据
    /// </summary>
    public class EditorGuestInfo : MonoBehaviour
    {
        public string ID;
        public string GuestType;
        /// <summary>
        /// 游戏场景和小人模型
        /// </summary>
        public string ResourceName;
        /// <summary>
        /// 客户端头像
        /// </summary>
        public string Illustrated_Resources;
        /// <summary>
        /// 选人界面人物资源
        /// </summary>
        public string Big_Resources;
        /// <summary>
        /// 顾客身份标题
        /// </summary>
        public string Title;
        /// <summary>
        /// 顾客身份简介
        /// </summary>
        public string Describe;
        /// <summary>
        /// 顾客身份详细描述
        /// </summary>
        public string Detailed_describe;

        /// <summary>
        /// 顾客满意度初始值
        /// </summary>
        public int Satisfaction;
        /// <summary>
        /// 满意度扣除值
        /// </summary>
        public int SatisfactionDown;
        /// <summary>
        /// 满意度扣除颠簸值
        /// </summary>
        public float SatisfactionBounce;
        /// <summary>
        /// 普通升级好评率
        /// </summary>
        public int NormalToGood;
        /// <summary>
        /// 特殊技能准备好评率基数
        /// </summary>
        public float SpecialSkillPrep;
        /// <summary>
        /// 餐桌冷却时间
        /// </summary>
        public int CateTime;
        /// <summary>
        /// 解锁等级
        /// </summary>
        public int UnlockLevel;
        /// <summary>
        /// 好评or差评
        /// </summary>
        public int GoodOrBad;
        /// <summary>
        /// 技能
        /// </summary>
        public string Skill;
        /// <summary>
        /// 移动速度
        /// </summary>
        public int Movespeed;

        /// <summary>
        /// 差评话语
        /// </summary>
        public string Complain;
        /// <summary>
        /// 等待话语
        /// </summary>
        public string Wait;
        /// <summary>
        /// 好评话语
        /// </summary>
        public string Praise;
        /// <summary>
        /// 主题话语
        /// </summary>
        public string Themedialogue;


        /// <summary>
        /// Copies only some fields. The rest keep their inspector values, and a null guest changes
        /// nothing.
        /// </summary>
        public void Init(Class_guest guest) {
            if (guest != null) {
                ID = guest.ID;
                GuestType = guest.GuestType;
                ResourceName = guest.ResourceName;
                Illustrated_Resources = guest.Illustrated_Resources;
                Big_Resources = guest.Big_Resources;
                Title = guest.Title;
                // Taken from the game parameter table, not the guest row, so every guest gets the
                // same start value.
                Satisfaction = Class_gameparameter.Data["SatisfactionValue"].Value;
                Skill = guest.Skill;
            }
        }
    }

}
