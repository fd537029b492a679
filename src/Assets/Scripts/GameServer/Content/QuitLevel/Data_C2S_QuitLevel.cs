using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.QuitLevel
{
    /// <summary>
    /// 退出关卡协议
    /// </summary>
    public class Data_C2S_QuitLevel : IData
    {
        /// <summary>
        /// 关卡的唯一标识
        /// </summary>
        public string LevelString;
        /// <summary>
        /// 任务ID
        /// </summary>
        public int LevelId;
        /// <summary>
        /// 道具信息
        /// </summary>
        public List<FrameWork.Managers.UseItemInfo> UseItems;
        /// <summary>
        /// 总收入
        /// </summary>
        public int TotalIncome;
        /// <summary>
        /// 总点赞数
        /// </summary>
        public int TotalLikeCount;
        /// <summary>
        /// 服务顾客概述
        /// </summary>
        public int TotalCustomerServed;
        /// <summary>
        /// 最大连击数
        /// </summary>
        public int MaxComboCount;
        /// <summary>
        /// 5连击次数
        /// </summary>
        public int FiveComboCount;
        /// <summary>
        /// 制作餐品总数
        /// </summary>
        public int TotalFoodServed;
        /// <summary>
        /// 餐品被融化总数
        /// </summary>
        public int TotalFoodMelted;
        /// <summary>
        /// 餐品烧焦总数
        /// </summary>
        public int TotalFoodBurnt;
        /// <summary>
        /// 总浪费食材数
        /// </summary>
        public int TotalFoodWaste;
        /// <summary>
        /// 未来得及服务的顾客数
        /// </summary>
        public int TotalCustomerUnserved;
        /// <summary>
        /// 总时间
        /// </summary>
        public int TotalTime;
        /// <summary>
        /// 关卡结算时剩余总时间
        /// </summary>
        public int RemainTime;
        /// <summary>
        /// 服务餐品信息
        /// </summary>
        public List<FrameWork.Managers.UseFoodInfo> UseFoods;
        /// <summary>
        /// 服务顾客信息
        /// </summary>
        public List<FrameWork.Managers.UseCustomerInfo> UseCustomers;
        /// <summary>
        /// 特殊道具信息
        /// </summary>
        public List<UseItemInfo> UseSpeItems;
        /// <summary>
        /// 服务连击次数
        /// </summary>
        public List<FrameWork.Managers.UseComboInfo> ComboLists;
        /// <summary>
        /// 未服务完成订单信息
        /// </summary>
        public List<FrameWork.Managers.OrderStateInfo> OrderUnserverds;
    }

}
