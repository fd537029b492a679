using System;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.GameStart;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.KitchensLevelWindow;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.kitchensPanelNew;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Issue 18: special-condition levels and challenge modes, in the test level 101 of KitchenTests
    // (one seat, customers with 2 s of patience).
    public class SpecialLevelJobTests : IDisposable
    {
        private readonly List<int> left = new List<int>();

        public SpecialLevelJobTests()
        {
            // What the game entry does once, and the game's own reset on leaving a level.
            KitchensSpecialLevel.Instance.Init();
            KitchensSpecialLevel.Instance.Clear();
            EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_SpecialDataUpdate, OnLeft);
        }

        public void Dispose()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_SpecialDataUpdate, OnLeft);
            KitchensSpecialLevel.Instance.Clear();
            Time.timeScale = 1f;
            TestSetup.RemovePersistentData();
        }

        private void OnLeft(CoreEvent<int> e)
        {
            left.Add(e.Data);
        }

        // A level that fails past `limit` losses of the kind `condition` names (its Class_limitedtype row gives the icon).
        private static Action<Class_task> Special(int condition, int limit)
        {
            return t =>
            {
                t.SpecialConditions = condition;
                t.Special_param = limit;
                Class_limitedtype.Data = new Dictionary<int, Class_limitedtype> { [condition] = new Class_limitedtype { Limitedtype = condition, Icon = "" } };
            };
        }

        [Fact]
        public void ALevelThatAllowsNoLostGuestFailsWhenACustomerLeavesUnserved()
        {
            KitchenTests.EnterLevel(out KitchensClientItemNew first, Special(1, 0));

            // The first customer's 2 s of patience run out.
            StandInPlayer.RunUntil(() => first == null, 4f);
            Assert.Equal(1, KitchensSpecialLevel.Instance.ClientUncompletedCount);
            Assert.Equal(new[] { -1 }, left);
            Assert.True(KitchensSpecialLevel.Instance.SpecialEnd);
            Assert.Equal(0f, Time.timeScale);
        }

        [Fact]
        public void FoodLossesCountAgainstTheLimitOnlyUnderTheLevelsCondition()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out _, Special(4, 1));
            Assert.Equal("1", kitchen.MainUI.textSpecial.text);
            Transform at = new GameObject("food").transform;

            // Condition 4 (discarded food): a melted food is counted but not against the limit.
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt, at));
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, at));
            Assert.Equal(new[] { 0 }, left);
            Assert.Equal("0", kitchen.MainUI.textSpecial.text);
            Assert.False(KitchensSpecialLevel.Instance.SpecialEnd);
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, at));
            Assert.Equal(new[] { 0, -1 }, left);
            Assert.True(KitchensSpecialLevel.Instance.SpecialEnd);
            Assert.Equal(1, KitchensSpecialLevel.Instance.FoodMeltCount);

            // Condition 3: burnt and melted foods count together.
            KitchensSpecialLevel.Instance.Clear();
            Time.timeScale = 1f;
            left.Clear();
            GameLevelManagerNew.Instance.taskData.SpecialConditions = 3;
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Burned, at));
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, at));
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt, at));
            Assert.Equal(new[] { 0, -1 }, left);
            Assert.True(KitchensSpecialLevel.Instance.SpecialEnd);
        }

        [Fact]
        public void AChallengeLevelSeatsItsCustomersAfterItsModeIntro()
        {
            // Mode 4 (combo); the intro masks the screen through the start scene's mask.
            KitchenTests.EnterLevel(out KitchensClientItemNew first, t => { t.LevelMode = 4; new GameObject("mask").AddComponent<OverAllMaskMgr>(); });

            Assert.Equal(EnumKitChensChallengeType.Combo, GameLevelManagerNew.Instance.ChallengeType);
            Assert.Equal("client_1", first.name);
            Assert.Empty(StandInPlayer.Exceptions);
        }

    }
}
