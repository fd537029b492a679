namespace Assets.Scripts.GameServer.Content.CompletelPanel
{
    using global::System.Collections.Generic;
    using Assets.Scripts.GameServer.Interface;
    using Assets.Scripts.FrameWork.Managers;

    /// <summary>
    /// Level statistics sent at settlement. All list fields must be set before the online send,
    /// because it reads their Count.
    /// </summary>
    public class Data_C2S_CompletelPanel : IData
    {  
        /// <summary>
        /// 分数
        /// </summary>
        public int TotalIncome;
        /// <summary>
        /// 总食物得分
        /// </summary>
        public int TotalFoodGain;
        /// <summary>
        /// 总小费得分
        /// </summary>
        public int TotalTipGain;
        /// <summary>
        /// These are copied into totalAddGain and totalLikeCount of the request stat.
        /// </summary>
        public int TotalAddGain;
        public int TotalLikeCount;
        /// <summary>
        /// 总上菜次数
        /// </summary>
        public int TotalFoodServed;
        /// <summary>
        /// 顾客服务数量
        /// </summary>
        public int TotalCustomerServed;
        /// <summary>
        /// 最大连击数
        /// </summary>
        public int MaxComboCount;
        /// <summary>
        /// 五连击数量
        /// </summary>
        public int FiveComboCount;
        /// <summary>
        /// 融化食物数量
        /// </summary>
        public int TotalFoodMelted;
        /// <summary>
        /// 烧焦食物数量
        /// </summary>
        public int TotalFoodBurnt;
        /// <summary>
        /// 作废食物数量
        /// </summary>
        public int TotalFoodWaste;
        /// <summary>
        /// 未完成订单数量
        /// </summary>
        public int TotalCustomerUnserved;
        /// <summary>
        /// Both are sent as-is in the stat block as totalTime and remainTime.
        /// </summary>
        public int TotalTime;
        public int RemainTime;
        /// <summary>  
        /// 关卡Levelstring
        /// </summary>
        public string LevelString;

        /// <summary>  
        /// 关卡Id
        /// </summary>
        public int LevelId;
        /// <summary>
        /// Not copied into the level-end request.
        /// </summary>
        public bool IsWin;
        public List<UseFoodInfo> UseFoods;
        public List<UseCustomerInfo> UseCustomers;
        public List<UseItemInfo> UseItems;
        /// <summary>
        /// Special items are sent inside the stat block, separate from UseItems.
        /// </summary>
        public List<UseItemInfo> UseSpeItems;
        public List<UseComboInfo> ComboLists;
        //未服务的订单列表
        public List<OrderStateInfo> OrderUnserverds;
    }
}
