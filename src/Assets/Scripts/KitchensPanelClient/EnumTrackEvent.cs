namespace Assets.Scripts.KitchensPanelClient
{
    /// <summary>
    /// 定义 特殊能力 被何种触发
    /// </summary>
    public enum EnumTrackEvent
    {
        /// <summary>
        /// Members start at 1, so a default value of 0 matches no trigger event.
        /// </summary>
        CompleteAllFood = 1,  // 当前顾客全部出菜时触发
        ClientCreate = 2,//顾客被刷新出来时触发
        ClientMoveTargetPoint = 3,// 当前顾客移动到最终点触发
        SatisfactionChange = 4,//满意度发生变化时触发
        FailCompleteFood = 5,//出餐失败
        GetFood = 6,//拿到食物
        FoodNeedOpen =7,//需要制作的菜品
        ReadyMoveByCompleteFoods =8,//当前客人完成时
        
    }

}
