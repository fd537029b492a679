using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// Kind of surface a trigger marks in the 2D scene.
    /// </summary>
    public enum TriggerType
    {
        ground,
        stairs
    }

    /// <summary>
    /// 角色状态机接口
    /// </summary>
    public interface InterfaceBehavious
    {
        /// <summary>
        /// Runs one behaviour step for the given role.
        /// </summary>
        void Behavious(PlayerBase pb);
    }

    /// <summary>
    /// 行为状态  注意这里的位置变化要和RuleInfoData的位置对应起来
    /// </summary>
    public enum EnumBehaviour
    {
        /// <summary>
        /// LifeEnd and EnterShop both equal 0, so a switch cannot use both as cases, and converting
        /// 0 back to text gives only one of the two names.
        /// </summary>
        LifeEnd = 0,//推出场景
        EnterShop = 0,//进入面馆
        LineUp = 1,//排队
        BuyIce = 2,//点单
        OutShop = 3,//离开面馆
        WorkIceMashine = 4,//开始选择行为 请求行为
        ChoiseObj = 5,//选择物品
        UseObj = 6,//使用物品
        NoBuyOut = 7,//没有购买就离开
        LeaveObj = 8,//离开物品前往其他交互物品

        /// <summary>
        /// Values 9 and 10 continue the same position sequence, so they must stay aligned with
        /// RuleInfoData.
        /// </summary>
        SLG_DoSomething = 9,//某个人正在做某件事 
        SLG_GoAway = 10,//离开该地方
    }
}
