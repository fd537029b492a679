/*
 * Maps EnumBehaviour values to behaviour component types. Init registers the whole table.
 * DoBehavious adds a new component of the mapped type to the player controller's GameObject and
 * calls its Behavious with the player. Each call adds another component. Values with no entry fall
 * back to BaseBehavious.
 */
using Assets.Scripts.FrameWork.Managers.Pool;
using System;
using System.Collections.Generic;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 管下Behavious 的class类型.当Player创建以后，根据需求创建Behavious并初始化。
    /// </summary>
    public class PlayerBehaviourManager : TSingle<PlayerBehaviourManager>
    {
        //Behavious 的class类型
        private Dictionary<int, Type> behaviousDic = new Dictionary<int, Type>();

        /// <summary>
        /// Must run before DoBehavious; otherwise every lookup returns BaseBehavious. LifeEnd is
        /// registered with EnterShopBehavious.
        /// </summary>
        public void Init()
        {
            //注册Behavious
            RigistBehavious(EnumBehaviour.LifeEnd, typeof(EnterShopBehavious));
            RigistBehavious(EnumBehaviour.LineUp, typeof(LineUpBehavious));
            RigistBehavious(EnumBehaviour.BuyIce, typeof(BuyIceBehavious));
            RigistBehavious(EnumBehaviour.OutShop, typeof(OutShopBehavious));
            RigistBehavious(EnumBehaviour.WorkIceMashine, typeof(WorkIceMashineBehavious));
            RigistBehavious(EnumBehaviour.ChoiseObj, typeof(ChoiseObjBehavious));
            RigistBehavious(EnumBehaviour.UseObj, typeof(UseObjBehavious));
            RigistBehavious(EnumBehaviour.NoBuyOut, typeof(NoBuyOutBehavious));
            RigistBehavious(EnumBehaviour.LeaveObj, typeof(LeaveObjBehavious));
            RigistBehavious(EnumBehaviour.SLG_DoSomething, typeof(SLG_DoSomethingBehavious));
            RigistBehavious(EnumBehaviour.SLG_GoAway, typeof(SLG_GoAwayBehavious));
        }

        /// <summary>
        /// 绑定Behavious和BehavioulClass的关系
        /// </summary>
        /// <param name="eb"></param>
        /// <param name="t"></param>
        public void RigistBehavious(EnumBehaviour eb, Type t)
        {
            // The first type registered for a value wins; later registrations of the same value
            // are ignored, so calling Init twice changes nothing.
            if (!behaviousDic.ContainsKey((int)eb))
            {
                behaviousDic.Add((int)eb, t);
            }

        }

        /// <summary>
        /// 执行Behavious
        /// </summary>
        /// <param name="eb"></param>
        /// <param name="pb"></param>
        public void DoBehavious(EnumBehaviour eb, PlayerBase pb)
        {
            (pb.playerCtr.gameObject.AddComponent(TSingle<PlayerBehaviourManager>.Instance.GetBehavious(eb)) as BaseBehavious).Behavious(pb);
        }

        /// <summary>
        /// Returns the registered type, or BaseBehavious when the value was never registered.
        /// </summary>
        public Type GetBehavious(EnumBehaviour eb)
        {

            if (behaviousDic.ContainsKey((int)eb))
            {
                return behaviousDic[(int)eb];
            }

            return typeof(BaseBehavious);
        }


        private void Update()
        {

        }
    }
}
