using System;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.GameStart;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.KitchensLevelWindow;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.kitchensPanelNew.Skill;
using Assets.Scripts.kitchensPanelNew.SkillProp;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Data;
using UnityEngine;
using Xunit;
using Assets.Scripts.FrameWork.Managers.UserData;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // Special-condition levels, challenge modes and guest skills, in the test level 101 of
    // KitchenTests (one seat, customers with 2 s of patience).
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
                Class_item.Data["3003"] = new Class_item { ID = "3003" };
                Class_language.Data = Class_language.Data ?? new Dictionary<string, Class_language>();
            };
        }

        [Fact]
        public void ALevelThatAllowsNoLostGuestFailsWhenACustomerLeavesUnserved()
        {
            KitchenTests.EnterLevel(out _, Special(1, 0));

            // The first customer's 2 s of patience run out.
            Assert.True(StandInPlayer.RunUntil(() => KitchensSpecialLevel.Instance.ClientUncompletedCount == 1, 4f));
            Assert.Equal(new[] { -1 }, left);
            Assert.True(KitchensSpecialLevel.Instance.SpecialEnd);
            Assert.Equal(0f, Time.timeScale);
            // Its failure effect (fx_ui_failure_04), played in real time, then the use-prop box
            // offers the special revive (item 3003) while time stays stopped.
            Assert.True(StandInPlayer.RunUntil(() => UIManager.Instance.GetUI(PanelViewName.KitchensUseProp) != null, 2f), "no use-prop box");
            KitchensUseProp box = (KitchensUseProp)UIManager.Instance.GetUI(PanelViewName.KitchensUseProp);
            Assert.Empty(StandInPlayer.Exceptions);
            Assert.True(box.msgSpecialProp.activeSelf);
            Assert.False(box.msgOutOfClient.activeSelf);
            Assert.False(KitchensSpecialLevel.Instance.SpecialEnd);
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

        // A guest whose Class_guest row names a skill: the skill class of its Class_skill Type is
        // put on the guest and runs at its track points.
        private static Action<Class_task> Guest(int type, int p1 = 0, int p2 = 0, int p3 = 0, Action<Class_task> more = null)
        {
            return t =>
            {
                Class_skill.Data = new Dictionary<string, Class_skill> { ["9" + type] = new Class_skill { ID = "9" + type, Type = type, Skillorder = "",
                    SatisfactionValue = new string[0], parameter_1 = p1, parameter_2 = p2, parameter_3 = p3 } };
                Class_guest.Data["1"].Skill = "9" + type;
                foreach (string p in new[] { "SpecialGuestDescTime", "combo2", "combo3" })
                {
                    Class_gameparameter.Data[p] = new Class_gameparameter { ID = p, Value = 0 };
                }
                more?.Invoke(t);
            };
        }

        [Fact]
        public void AGuestWithSkill6BringsMoreCustomersWhenItsOrderIsDone()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(6, 2));
            Assert.IsType<GuestSkill_6>(first.clientSkill);
            Assert.Equal(2, GameLevelManagerNew.Instance.totalGameCount);

            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.Equal(4, GameLevelManagerNew.Instance.totalGameCount);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // A skill whose Type has no class (4), or an id Class_skill lacks: the guest gets the
        // default skill, which never runs, and orders and pays as any guest.
        [Fact]
        public void AGuestWithAnUnknownSkillOrdersAndPaysAsAnyGuest()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(4, 2));
            Assert.IsType<GuestSkill_Default>(first.clientSkill);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.Equal(2, GameLevelManagerNew.Instance.totalGameCount);

            kitchen = KitchenTests.EnterLevel(out first, Guest(6, 2, more: t => Class_guest.Data["1"].Skill = "77"));
            Assert.IsType<GuestSkill_Default>(first.clientSkill);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.Equal(2, GameLevelManagerNew.Instance.totalGameCount);
        }

        // Skills that change a guest's order when it comes: 20 makes it parameter_1 of its first
        // food, each to be served; 2 turns parameter_1 of its foods (here all) into "any food",
        // which any served food fills.
        [Fact]
        public void SkillsChangeTheOrderOfTheirGuest()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(20, 2));
            Assert.Equal(2, first.foodRoots.GetComponentsInChildren<KitchensClientFoodItemNew>().Length);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.False(first.HaveClearAllNeeds);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(first.HaveClearAllNeeds);

            kitchen = KitchenTests.EnterLevel(out first, Guest(2, 1));
            Assert.Equal("-1000", Assert.Single(first.foodRoots.GetComponentsInChildren<KitchensClientFoodItemNew>()).id);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(first.HaveClearAllNeeds);
        }

        // Skill 14 in a timed level: a guest served with more than half its patience left adds
        // parameter_1 seconds to the level's clock.
        [Fact]
        public void AGuestWithSkill14AddsTimeToATimedLevel()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(14, 10, more: t => { t.End_Type = 1; t.End_Parameter = 60; }));
            int left = int.Parse(kitchen.MainUI.texTime.text);
            Assert.InRange(left, 55, 60);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.Equal(left + 10, int.Parse(kitchen.MainUI.texTime.text));
        }

        // Mode 1 (turbo) with ModeParm1 2: the first customer comes as in any level; at the second
        // the mode's warning and banner play, then the level runs at the turbomodespeed scale and
        // its guests walk at ModeParm2.
        [Fact]
        public void ATurboLevelSpeedsUpAtItsModeCustomer()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, t =>
            {
                t.LevelMode = 1;
                t.ModeParm1 = 2;
                t.ModeParm2 = 2500;
                new GameObject("mask").AddComponent<OverAllMaskMgr>();
                Class_gameparameter.Data["turbomodespeed"] = new Class_gameparameter { ID = "turbomodespeed", Value = 150 };
            });
            Assert.False(GameLevelManagerNew.Instance.IsCorpseMode);
            Assert.Equal(3000f, first.moveSpeed);

            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(StandInPlayer.RunUntil(() => GameLevelManagerNew.Instance.IsCorpseMode, 5f));
            Assert.True(StandInPlayer.RunUntil(() => kitchen.GetComponentInChildren<KitchensClientItemNew>()?.name == "client_2", 5f));
            Assert.Equal(1.5f, Time.timeScale);
            Assert.Equal(2500f, kitchen.GetComponentInChildren<KitchensClientItemNew>().moveSpeed);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Mode 2 (limitless), timed: ModeParm3 rounds of ModeParm1 customers (here 2 of 1). The next
        // round waits until the seated customers are served, then its relay adds ModeParm2 seconds.
        [Fact]
        public void ALimitlessLevelAddsTimeBetweenItsRounds()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, t =>
            {
                t.LevelMode = 2;
                t.End_Type = 1;
                t.End_Parameter = 30;
                t.ModeParm1 = 1;
                t.ModeParm2 = 10;
                t.ModeParm3 = 2;
                new GameObject("mask").AddComponent<OverAllMaskMgr>();
            });
            Assert.Equal(2, GameLevelManagerNew.Instance.totalGameCount);
            Assert.Equal("client_1", first.name);
            int left = int.Parse(kitchen.MainUI.texTime.text);

            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(StandInPlayer.RunUntil(() => kitchen.GetComponentInChildren<KitchensClientItemNew>()?.name == "client_2", 5f));
            Assert.InRange(int.Parse(kitchen.MainUI.texTime.text), left + 5, left + 10);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Mode 3 (party) with ModeParm1 2: the second customer waits until the first is served,
        // then the party starts: every tool makes its food in ModeParm2 hundredths of a second and
        // a tap on a tool plays the party's click effect.
        [Fact]
        public void APartyLevelShortensTheMakingTimeFromItsModeCustomer()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, t =>
            {
                t.LevelMode = 3;
                t.ModeParm1 = 2;
                t.ModeParm2 = 150;
                new GameObject("mask").AddComponent<OverAllMaskMgr>();
            });
            Assert.Equal(0f, kitchen.KitchensMakingTime);

            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(StandInPlayer.RunUntil(() => kitchen.GetComponentInChildren<KitchensClientItemNew>()?.name == "client_2", 5f));
            Assert.Equal(1.5f, kitchen.KitchensMakingTime);
            EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, Vector3.zero));
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Mode 5 (clear), timed, with ModeParm1 2: its second and last customer waits until the first
        // is served and is the clear customer, with a row of ten orders; a served food clears its
        // whole run of that food at once and the row refills.
        [Fact]
        public void AClearLevelsCustomerClearsARunOfTheServedFood()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out _, t =>
            {
                t.LevelMode = 5;
                t.End_Type = 1;
                t.End_Parameter = 60;
                t.ModeParm1 = 2;
                new GameObject("mask").AddComponent<OverAllMaskMgr>();
                Class_gameparameter.Data["combo2"] = new Class_gameparameter { ID = "combo2", Value = 0 };
            });
            Assert.Equal(2, GameLevelManagerNew.Instance.totalGameCount);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(StandInPlayer.RunUntil(() => kitchen.GetComponentInChildren<KitchensClientClear>() != null, 5f));
            KitchensClientClear clear = kitchen.GetComponentInChildren<KitchensClientClear>();
            Assert.True(StandInPlayer.RunUntil(() => clear.judgeFoodNeed("1001"), 5f));
            Func<string> row = () => string.Join(",", Array.ConvertAll(clear.foodRoots.GetComponentsInChildren<KitchensClientFoodItemNew>(), f => f.name));
            Assert.Equal("1,2,3,4,5,6,7,8,9,10", row());

            // All ten want the level's one food: one served clears them all, then ten new orders come.
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(StandInPlayer.RunUntil(() => row() == "11,12,13,14,15,16,17,18,19,20", 2f), row());
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Guest skills 26-32
        // Skill 26 shows its guest's speed lines from its coming until it reaches its seat.
        [Fact]
        public void AGuestWithSkill26ShowsItsSpeedLinesWhileItWalksIn()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(26));
            Assert.False(first.efCtr.objSpeed.activeSelf);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            KitchensClientItemNew next = null;
            Assert.True(StandInPlayer.RunUntil(() => (next = kitchen.MoveInTransform.GetComponentInChildren<KitchensClientItemNew>()) != null, 5f));
            Assert.True(next.efCtr.objSpeed.activeSelf);
            Assert.True(StandInPlayer.RunUntil(() => next.isIn, 5f));
            Assert.False(next.efCtr.objSpeed.activeSelf);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // The test level with a second seat, its second customer a guest with no skill (library 2),
        // both seated at the start; patience of 4 s.
        private static Action<Class_task> Beside(Action<Class_task> skill)
        {
            return t =>
            {
                skill?.Invoke(t);
                t.start_guest = 2;
                t.Library_id = "1|2";
                Class_guestlibrary.Data["2"] = new Class_guestlibrary { ID = "2", Guest = "2" };
                Class_guest.Data["2"] = new Class_guest { ID = "2", GuestType = "2", ResourceName = "guest_test", Skill = "0",
                    Movespeed = 3000, Complain = "", Wait = "", Praise = "" };
                Class_gameparameter.Data["SatisfactionValue"].Value = 4;
                TwoSeats(t);
            };
        }

        // The test theme has one seat: a second one, as a two-seat theme's prefab gives.
        private static void TwoSeats(Class_task t)
        {
            new GameObject("seat").AddComponent<SecondSeat>();
        }

        // Gives the kitchen_test theme, once it opens, a second seat (as a prefab's clientsGeneratePoint[1]).
        private class SecondSeat : MonoBehaviour
        {
            private void Update()
            {
                KitchensPanelNew kitchen = (KitchensPanelNew)UIManager.Instance.GetUI("kitchen_test");
                if (kitchen != null)
                {
                    Transform seat = new GameObject("clientsGeneratePoint[1]").transform;
                    seat.SetParent(kitchen.transform, false);
                    kitchen.clientsGeneratePoint.Add(seat);
                    Destroy(gameObject);
                }
            }
        }

        // The patience (0 to 1) each guest loses in `seconds`.
        private static float[] Lost(float seconds, params KitchensClientItemNew[] guests)
        {
            float[] lost = Array.ConvertAll(guests, g => g.ClientProgressValue);
            StandInPlayer.RunSeconds(seconds);
            for (int i = 0; i < guests.Length; i++)
            {
                lost[i] -= guests[i].ClientProgressValue;
            }
            return lost;
        }

        // While its guest is in, skill 27 makes the other guests lose patience parameter_1 percent
        // faster (its own at its pace) and plays everyone's hate; 28 holds the others' patience
        // (-1000 percent). When their guest leaves, the others' pace comes back.
        [Fact]
        public void SkillsOf27And28ChangeTheOtherGuestsPatienceWhileTheirGuestIsIn()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(27, 100, more: Beside(t => Class_skill.Data["927"].Skillorder = "1_5")));
            KitchensClientItemNew other = SecondGuest(kitchen);
            Assert.True(other.ShakeEffect.activeSelf);
            Assert.False(first.ShakeEffect.activeSelf);
            float[] lost = Lost(0.4f, first, other);
            Assert.InRange(lost[1], lost[0] * 1.8f, lost[0] * 2.2f);
            Assert.True(first.efCtr.objHate.activeSelf);
            Assert.True(other.efCtr.objHate.activeSelf);
            Assert.True(kitchen.giveClientFood("1001", 30, first));
            Assert.True(StandInPlayer.RunUntil(() => first == null, 3f));
            Assert.False(other.ShakeEffect.activeSelf);

            kitchen = KitchenTests.EnterLevel(out first, Guest(28, 50, more: Beside(t => Class_skill.Data["928"].Skillorder = "1_5|1_5")));
            other = SecondGuest(kitchen);
            Assert.True(other.IceEffect.activeSelf);
            lost = Lost(0.4f, first, other);
            Assert.True(lost[0] > 0f);
            Assert.Equal(0f, lost[1]);
            Assert.True(kitchen.giveClientFood("1001", 30, first));
            Assert.True(StandInPlayer.RunUntil(() => first == null, 3f));
            Assert.False(other.IceEffect.activeSelf);
            Assert.True(Lost(0.2f, other)[0] > 0f);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Skills 28 and 30 tip parameter_1 percent of a food served with the guest's patience (in
        // percent) in the skill's SatisfactionValue range: the price 30, its 20% tip (6) and 15.
        [Fact]
        public void SkillsOf28And30TipAFoodServedWithinTheirSatisfactionRange()
        {
            Func<KitchensPanelNew, string> earned = k => k.MainUI.targetItem.GetComponent<KitchensMainUITargetItem>().numTex.text;
            foreach (int type in new[] { 28, 30 })
            {
                KitchensPanelNew kitchen = KitchenTests.EnterLevel(out _, Guest(type, 50, more: t =>
                {
                    Class_skill.Data["9" + type].Skillorder = "1_5|1_5";
                    Class_skill.Data["9" + type].SatisfactionValue = new[] { "50,100" };
                }));
                Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
                Assert.Equal("51 / 100", earned(kitchen));
            }

            // Out of the range (served with more patience than 10%): no skill tip.
            KitchensPanelNew late = KitchenTests.EnterLevel(out _, Guest(30, 50, more: t => Class_skill.Data["930"].SatisfactionValue = new[] { "0,10" }));
            Assert.True(late.giveClientFoodSuccess("1001", 30));
            Assert.Equal("36 / 100", earned(late));
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Skills that act when their guest's order is done with its patience (in percent) in their
        // SatisfactionValue range: 29 gives the other guests parameter_1 of patience with its music,
        // 31 adds parameter_1 seconds to a timed level, 32 sends parameter_1 as a prop to catch.
        [Fact]
        public void SkillsOf29To32ActWhenTheirGuestsOrderIsDoneInRange()
        {
            Action<int> range = type => Class_skill.Data["9" + type].SatisfactionValue = new[] { "0,100" };
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(29, 1, more: Beside(t => range(29))));
            KitchensClientItemNew other = SecondGuest(kitchen);
            StandInPlayer.RunSeconds(1f);
            float before = other.ClientProgressValue;
            Assert.True(kitchen.giveClientFood("1001", 30, first));
            Assert.InRange(other.ClientProgressValue, before + 0.24f, before + 0.26f);
            Assert.True(other.MusicEffect.activeSelf);

            kitchen = KitchenTests.EnterLevel(out _, Guest(31, 10, more: t => { range(31); t.End_Type = 1; t.End_Parameter = 60; }));
            int left = int.Parse(kitchen.MainUI.texTime.text);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.Equal(left + 10, int.Parse(kitchen.MainUI.texTime.text));

            List<SkillPropData> props = new List<SkillPropData>();
            EventMgr.CoreEventDelegate<SkillPropData> onProp = e => props.Add(e.Data);
            EventMgr.Instance.AddEventListener(EnumEventType.ET_KitchensMainUiCatchSkillProp, onProp);
            kitchen = KitchenTests.EnterLevel(out _, Guest(32, 7, more: t => range(32)));
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            EventMgr.Instance.RemoveEventListener(EnumEventType.ET_KitchensMainUiCatchSkillProp, onProp);
            Assert.Equal("932", Assert.Single(props).skillId);
            Assert.Equal(7, props[0].skillPropId);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Guest skills 16-25
        // Skills that act on the other seated guests, here with 100 s of patience: 16 takes
        // parameter_1 from each other one's patience every parameter_2 seconds; 23, its guest served
        // within its SatisfactionValue range (percent of patience), turns another's order into "any food".
        [Fact]
        public void SkillsActOnTheOtherSeatedGuests()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(16, 30, 1, more: t => { Patience(100)(t); TwoSeats(t); }));
            KitchensClientItemNew second = SecondGuest(kitchen);
            Assert.True(StandInPlayer.RunUntil(() => first.ClientProgressValue < 0.75f && second.ClientProgressValue < 0.75f, 2.5f));
            Assert.True(first.isIn);

            kitchen = KitchenTests.EnterLevel(out first, Guest(23, more: t => { Patience(100)(t); TwoSeats(t); Class_skill.Data["923"].SatisfactionValue = new[] { "0,100" }; }));
            second = SecondGuest(kitchen);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(first.HaveClearAllNeeds);
            Assert.True(StandInPlayer.RunUntil(() => string.Join(",", Array.ConvertAll(second.foodRoots.GetComponentsInChildren<KitchensClientFoodItemNew>(), f => f.id)) == "-1000", 1f));
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // The level's second customer in its seat (TwoSeats), which it takes when it comes.
        private static KitchensClientItemNew SecondGuest(KitchensPanelNew kitchen)
        {
            Func<KitchensClientItemNew> second = () => Array.Find(kitchen.GetComponentsInChildren<KitchensClientItemNew>(), c => c.name == "client_2");
            Assert.True(StandInPlayer.RunUntil(() => second()?.isIn == true, 2f), "no second guest");
            return second();
        }

        // Skill 17: its order is served in sequence; each food after the first is locked until the
        // one before it is served.
        [Fact]
        public void AGuestWithSkill17IsServedInTheOrderOfItsFoods()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(17, more: t =>
            {
                Class_food.Data["1002"] = new Class_food { ID = "1002", Material = "1" };
                Class_guestrequirement.Data["1"].Requirement = "1001|1002";
            }));
            KitchensClientFoodItemNew[] slots = first.foodRoots.GetComponentsInChildren<KitchensClientFoodItemNew>();
            Assert.Equal(new[] { "1001", "1002" }, Array.ConvertAll(slots, f => f.id));
            Assert.True(slots[1].objLock.activeSelf);
            Assert.False(kitchen.giveClientFoodSuccess("1002", 30));
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.False(slots[1].objLock.activeSelf);
            Assert.True(kitchen.giveClientFoodSuccess("1002", 30));
            Assert.True(first.HaveClearAllNeeds);
        }

        // Skill 18: a food served while its guest's patience (percent) is under parameter_2 adds
        // parameter_1 percent of the food's price to the guest's tip.
        [Fact]
        public void AGuestWithSkill18AddsToItsTip()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out _, Guest(18, 100, 101));
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            // The price and its tip with a full bar (36, as in KitchenTests) and the skill's 30.
            Assert.Equal("66 / 100", kitchen.MainUI.targetItem.GetComponent<KitchensMainUITargetItem>().numTex.text);
        }

        // Skill 19: once its order is open, a food thrown away empties its guest's patience.
        [Fact]
        public void AGuestWithSkill19LeavesWhenAFoodIsThrownAway()
        {
            KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(19));
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, new GameObject("food").transform));
            Assert.False(first.isIn);
            Assert.True(first.HaveClearAllNeeds);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Skill 21: its guest served within its SatisfactionValue range orders again 2 s later with
        // a full bar (the next order set of its guestrequirement row), and goes once that is served.
        [Fact]
        public void AGuestWithSkill21OrdersAgainWhenServedInItsRange()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(21, more: t =>
            {
                Class_skill.Data["921"].SatisfactionValue = new[] { "0,100" };
                Class_gameparameter.Data["SatisfactionValue"].Value = 10;
            }));
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.False(first.HaveClearAllNeeds);
            Assert.True(StandInPlayer.RunUntil(() => first.judgeFoodNeed("1001"), 2.5f), "no new order");
            Assert.True(first.ClientProgressValue > 0.95f);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(first.HaveClearAllNeeds);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Skills that set how fast their guest's patience runs out: 22 holds it; 25 adds its
        // Skillorder effect (type 1, level 1) of parameter_1 percent, here 300: 8 s of patience
        // run out in about 2, and its clock ticks once a quarter is left.
        [Fact]
        public void SkillsChangeHowFastTheirGuestsPatienceRunsOut()
        {
            KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(22));
            StandInPlayer.RunSeconds(3f);
            Assert.True(first.isIn);
            Assert.Equal(1f, first.ClientProgressValue);

            KitchenTests.EnterLevel(out first, Guest(25, 300, more: t =>
            {
                Class_skill.Data["925"].Skillorder = "1_1";
                Class_gameparameter.Data["SatisfactionValue"].Value = 8;
            }));
            // Its placeholder effect starts shown.
            GameObject ticTak = first.efCtr.objTicTak;
            ticTak.SetActive(false);
            Assert.True(StandInPlayer.RunUntil(() => !first.isIn, 2.5f));
            Assert.True(ticTak.activeSelf);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Guest skills 3-15
        // Patience of `units` seconds for the test level's guests (its own is 2 s).
        private static Action<Class_task> Patience(int units)
        {
            return t => Class_gameparameter.Data["SatisfactionValue"].Value = units;
        }

        private static KitchensClientFoodItemNew[] Order(KitchensClientItemNew guest)
        {
            return guest.foodRoots.GetComponentsInChildren<KitchensClientFoodItemNew>();
        }

        // Skill 3: its order done, the guest stays, and parameter_1 times (here once) a new order of
        // its guestrequirement row comes 2 s later, with a full patience bar; the next one done, it pays.
        // Skill 8: its arrival sets the numbers of its order's slots (parameter_1 for the first).
        [Fact]
        public void SkillsGiveTheirGuestAnotherOrderOrMoreOfOneFood()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(3, 1, more: Patience(10)));
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.False(first.HaveClearAllNeeds);
            Assert.True(StandInPlayer.RunUntil(() => Order(first).Length == 1 && !Order(first)[0].isGet, 3f));
            Assert.Equal(1f, first.ClientProgressValue, 1);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(first.HaveClearAllNeeds);

            kitchen = KitchenTests.EnterLevel(out first, Guest(8, 2, 1, 1));
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.False(first.HaveClearAllNeeds);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(first.HaveClearAllNeeds);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Skill 5: out of patience, the guest stays parameter_1 seconds before it walks out angry.
        [Fact]
        public void AGuestWithSkill5LeavesLateWhenItsPatienceRunsOut()
        {
            KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(5, 2));
            Assert.True(StandInPlayer.RunUntil(() => !first.isIn, 4f));
            StandInPlayer.RunSeconds(1.5f);
            Assert.False(first.IsDestroying);
            Assert.True(StandInPlayer.RunUntil(() => first.IsDestroying, 1f));
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Skill 15: parameter_1 seconds after its order opens the order is hidden, parameter_2 seconds
        // later shown again.
        [Fact]
        public void AGuestWithSkill15HidesItsOrderForAWhile()
        {
            KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(15, 1, 1, more: Patience(10)));
            KitchensClientFoodItemNew food = Assert.Single(Order(first));
            Assert.False(food.objIgnore.activeSelf);
            StandInPlayer.RunSeconds(0.5f);
            Assert.False(food.objIgnore.activeSelf);
            Assert.True(StandInPlayer.RunUntil(() => food.objIgnore.activeSelf, 1f));
            Assert.True(StandInPlayer.RunUntil(() => !food.objIgnore.activeSelf, 1.5f));
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Skills 9 and 12: the served guest leaves (1 s after its payment) through a mini-game that
        // stops time and adds the gold it gives to the level's. 9: parameter_1 seconds to tap coins
        // worth parameter_2 each (here both of its two); 12: a bar filling in parameter_1 seconds, a tap
        // takes its fill of parameter_2 coins, which fly to the counter (while the guest walks out: the
        // gold of a guest gone is dropped).
        [Fact]
        public void SkillsOpenAMiniGameWhoseGoldTheLevelGets()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out _, Guest(9, 3, 5));
            Func<string> gain = () => kitchen.MainUI.targetItem.GetComponent<KitchensMainUITargetItem>().numTex.text;
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.Equal("36 / 100", gain());
            Assert.True(StandInPlayer.RunUntil(() => UIManager.Instance.GetUI(PanelViewName.KitChensGoldGame) != null, 2f));
            Assert.Equal(0f, Time.timeScale);
            Click("UIManager/Canvas_Base/pauseModelPanel/coinButtons[0]");
            Click("UIManager/Canvas_Base/pauseModelPanel/coinButtons[1]");
            Assert.Null(UIManager.Instance.GetUI(PanelViewName.KitChensGoldGame));
            Assert.Equal(1f, Time.timeScale);
            Assert.Equal("46 / 100", gain());

            kitchen = KitchenTests.EnterLevel(out _, Guest(12, 1, 40, more: t => Class_guest.Data["1"].Movespeed = 300));
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(StandInPlayer.RunUntil(() => UIManager.Instance.GetUI(PanelViewName.KitChensPowerGame) != null, 2f));
            Assert.Equal(0f, Time.timeScale);
            GamePowerSelect game = (GamePowerSelect)UIManager.Instance.GetUI(PanelViewName.KitChensPowerGame);
            StandInPlayer.RunSeconds(0.5f);
            Click("UIManager/Canvas_Base/powerscrollgame/btnStop");
            int coins = int.Parse(game.coinText.text);
            Assert.InRange(coins, 10, 30);
            Assert.Equal(1f, Time.timeScale);
            Assert.True(StandInPlayer.RunUntil(() => gain() == (36 + coins) + " / 100", 2f), gain());
            Assert.Empty(StandInPlayer.Exceptions);
        }

        // Guests that act on the other guests in: with skill 7 each adds parameter_1 to the others'
        // patience every parameter_2 seconds, so that two such guests keep each other far past their
        // 2 s; with skill 13 a guest served with more than half its patience left adds parameter_1 to
        // theirs parameter_3 times, every parameter_2 seconds.
        [Fact]
        public void SkillsRaiseThePatienceOfTheOtherGuests()
        {
            KitchensPanelNew kitchen = KitchenTests.EnterLevel(out KitchensClientItemNew first, Guest(7, 2, 1, more: TwoSeats));
            KitchensClientItemNew second = SecondGuest(kitchen);
            StandInPlayer.RunSeconds(4f);
            Assert.True(first.isIn);
            Assert.True(second.isIn);

            kitchen = KitchenTests.EnterLevel(out first, Guest(13, 2, 1, 1, t => { Patience(10)(t); TwoSeats(t); }));
            second = SecondGuest(kitchen);
            StandInPlayer.RunSeconds(2f);
            float before = second.ClientProgressValue;
            Assert.InRange(before, 0.7f, 0.85f);
            Assert.True(first.ClientProgressValue > 0.5f);
            Assert.True(kitchen.giveClientFoodSuccess("1001", 30));
            Assert.True(first.HaveClearAllNeeds);
            StandInPlayer.RunFrames(2);
            Assert.Equal(before + 0.2f, second.ClientProgressValue, 1);
            Assert.Empty(StandInPlayer.Exceptions);
        }
    }

    // From the program's start: the shipped special levels and guests.
    public class SpecialGuestJobTests
    {
        // Level 104 of the shipped tables, the first of chapter 1's second map slot (104-106), open
        // once the first slot's level is won: its first customer is the special guest 2, whose skill
        // 6 brings one more customer once its order is done. The guest's intro bubble, then its card
        // on the first visit: the chapter's guest is unlocked on the server, the card stops time
        // until it is tapped.
        [Fact]
        public void ASpecialGuestShowsItsCardOnItsFirstVisitAndItsSkillBringsACustomer()
        {
            Run(() =>
            {
                ReturningGuest();
                GameServer.Player p = TestSetup.ServerPlayer();
                p.Chapters[1].unlockedCustomer.Remove(2);
                // The first slot's level won for this test only: the later map tests expect it open.
                p.Levels.TryGetValue("1_0_1", out LorroVo.Network.Proto.GameLevelInfo before);
                try
                {
                    p.Levels["1_0_1"] = new LorroVo.Network.Proto.GameLevelInfo { tid = "1_0_1", count = 1, status = 1 };
                    p.Levels.Remove("1_0_2");
                    Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                    PlaySecondSlot();

                    string card = "UIManager/Canvas_Rookie/specialGuestPanel/role/";
                    Assert.True(StandInPlayer.RunUntil(() => Active(card + "button"), 30f), "no guest card" + Seen());
                    Assert.Equal(LanguageText("guest_title_2"), Text(card + "roleName"));
                    Assert.Equal(LanguageText("guest_desc_2"), Text(card + "text"));
                    Assert.True(StandInPlayer.RunUntil(() => TestSetup.ServerPlayer().Chapters[1].unlockedCustomer.Contains(2), 5f), "not unlocked on the server");
                    Assert.Equal(0f, Time.timeScale);
                    Click(card + "button");
                    Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath("UIManager/Canvas_Rookie/specialGuestPanel") == null, 5f), "the card stays" + Seen());
                    Assert.True(Time.timeScale > 0f);

                    // Its cake served: the level's two customers become three.
                    string kitchen = "UIManager/Canvas_Base/kitchen_1_1/";
                    Assert.True(StandInPlayer.RunUntil(() => KitchenJobTests.Seated("client_1", kitchen), 10f), "no order" + Seen());
                    Assert.Equal(2, GameLevelManagerNew.Instance.totalGameCount);
                    Click(kitchen + "batter");
                    StandInPlayer.RunSeconds(3.2f);
                    Click(kitchen + "oven/stoveItem[0]");
                    Assert.True(StandInPlayer.RunUntil(() => GameLevelManagerNew.Instance.totalGameCount == 3, 5f), "no customer added" + Seen());

                    // The other two served, the level is won and the server counts guest 2 served:
                    // the next start reads it with the guest's handbook row.
                    foreach (string next in new[] { "client_2", "client_3" })
                    {
                        Assert.True(StandInPlayer.RunUntil(() => KitchenJobTests.Seated(next, kitchen), 20f), "no " + next + Seen());
                        Click(kitchen + "batter");
                        StandInPlayer.RunSeconds(3.2f);
                        Click(kitchen + "oven/stoveItem[0]");
                    }
                    Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_complete/completepanel/objWin"), 30f), "no result" + Seen());
                    Assert.Contains(p.Illus.customerInfos, c => c.tid == 2 && c.servedCount > 0);
                    Assert.True(ReadyAfter(() => Start(false)), "no login after the special guest" + Seen());
                    Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/mainInterFace/setBtn"), 30f), "no hall" + Seen());

                    // The slot's next level, 105, fails on its first customer lost: the box offers
                    // the special revive (item 3003); closed, the level ends in its result.
                    PlaySecondSlot();
                    string box = "UIManager/Canvas_Base/kitchensuseprop/";
                    for (int i = 0; i < 90 && !Active(box + "closeBtn"); i++)
                    {
                        StandInPlayer.RunSeconds(1f);
                    }
                    Assert.True(Active(box + "msgSpecialProp"), "no revive" + Seen());
                    Assert.Equal(new[] { LanguageText("LostCustomerTitle") }, KitchenJobTests.Titles(box));
                    Click(box + "closeBtn");
                    Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_complete/completepanel/objLose"), 10f), "no result" + Seen());
                }
                finally
                {
                    if (before == null) { p.Levels.Remove("1_0_1"); } else { p.Levels["1_0_1"] = before; }
                    p.Levels.Remove("1_0_2");
                }

            });
        }

        // Level 108 of the shipped tables (3-2, the third map slot's second level), the limitless
        // challenge: 45 s for two rounds of one customer (guest 1, who walks slowly), 10 s more at
        // the second. Its first customer served late (7 s left) walks out in the clock's last second;
        // that second run as one frame (a slow frame on a device), the level still ends: the revive
        // box, closed, the result. Played again from it, each customer served as it sits, it is won.
        [Fact]
        public void TheShippedLimitlessLevelEndsInItsLastSecondAndIsWonServingEachCustomerAsItSits()
        {
            Run(() =>
            {
                KitchenJobTests.PlayerOnTheMap();
                GameServer.Player p = TestSetup.ServerPlayer();
                lock (p)
                {
                    foreach (string done in new[] { "1_0_1", "1_0_2", "1_0_3" })
                    {
                        p.Levels[done] = new LorroVo.Network.Proto.GameLevelInfo { tid = done, count = 1, status = 1 };
                    }
                }
                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                string slot = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/dungeonContent/DungeonSlotPos_map1(Clone)/_lstDungeonPos[2]/DungeonSlot3/slotBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(slot), 30f), "no map" + Seen());
                MapJobTests.MapClick(slot);
                string window = "UIManager/Canvas_Base/levelwindowpanel/";
                string kitchen = "UIManager/Canvas_Base/kitchen_1_1/";
                string clock = "UIManager/Canvas_Base/kitchenspanel_mainui/texTime";
                string result = "UIManager/Canvas_complete/completepanel/";
                foreach (bool late in new[] { true, false })
                {
                    Assert.True(StandInPlayer.RunUntil(() => Active(window + "BtnPlay"), 10f), "no level window" + Seen());
                    Assert.Equal("3-2", Text(window + "TextTitle"));
                    StandInPlayer.RunSeconds(1f);
                    Click(window + "BtnPlay");
                    Assert.True(StandInPlayer.RunUntil(() => Active(kitchen + "batter"), 10f), "no level" + Seen());
                    if (late)
                    {
                        Assert.True(Frames(() => KitchenJobTests.Seated("client_1", kitchen) && Text(clock) == "11", 60f), "no customer" + Seen());
                        Click(kitchen + "batter");
                        Assert.True(Frames(() => Text(clock) == "7", 5f));
                        StandInPlayer.RunSeconds(0.5f);
                        Click(kitchen + "oven/stoveItem[0]");
                        // The relay's 10 s, then the customer's walk out ends half a second
                        // before the clock's last tick: both in one frame.
                        Assert.True(Frames(() => Text(clock) == "1", 20f));
                        float step = StandInPlayer.FrameStep;
                        StandInPlayer.FrameStep = 1.5f;
                        StandInPlayer.RunFrames(1);
                        StandInPlayer.FrameStep = step;
                        string box = "UIManager/Canvas_Base/kitchensuseprop/closeBtn";
                        Assert.True(StandInPlayer.RunUntil(() => Active(box), 10f), "no end" + Seen());
                        StandInPlayer.RunSeconds(0.5f);
                        Click(box);
                        Assert.True(StandInPlayer.RunUntil(() => Active(result + "objLose/againBtn"), 10f), "no result" + Seen());
                        StandInPlayer.RunSeconds(1.5f);
                        Click(result + "objLose/againBtn");
                        Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/levelgiftpanel/closeBtn"), 10f), "no level pack" + Seen());
                        Click("UIManager/Canvas_Base/levelgiftpanel/closeBtn");
                        continue;
                    }
                    foreach (string next in new[] { "client_1", "client_2" })
                    {
                        Assert.True(Frames(() => KitchenJobTests.Seated(next, kitchen), 60f), "no " + next + Seen());
                        Click(kitchen + "batter");
                        StandInPlayer.RunSeconds(3.2f);
                        Click(kitchen + "oven/stoveItem[0]");
                    }
                    Assert.True(Frames(() => GameLevelManagerNew.Instance.IsSettle, 30f), "no end" + Seen());
                    Assert.True(StandInPlayer.RunUntil(() => Active(result + "objWin"), 10f), "not won" + Seen());
                }
            });
        }

        // Frames run on game time only (no wait for the clock) until the condition holds.
        private static bool Frames(Func<bool> condition, float seconds)
        {
            for (float t = 0f; t < seconds && !condition(); t += StandInPlayer.FrameStep)
            {
                StandInPlayer.RunFrames(1);
            }
            return condition();
        }

        // The shop's screen asks for the special levels when it opens; once their update time is
        // past (none are handed out, the tables name none) the server's change moves the time to
        // its next midnight, and the shop's order guests are placed again.
        [Fact]
        public void TheShopScreenRefreshesTheSpecialLevelsWhenTheirTimeIsPast()
        {
            Run(() =>
            {
                // A new player's first look is due at its first midnight: here it is past.
                ReturningGuest();
                TestSetup.ServerPlayer().Special.nextUpdateTime = GameServer.Accounts.Now - 1;
                GameServer.Player p = RestaurantJobTests.InShop(0, 0, 0);
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataSpecialLevel.NextUpdateTime > GameServer.Accounts.Now, 5f), "no update" + Seen());
                Assert.Equal(p.Special.nextUpdateTime, GameDataManager.Instance.GetDataSpecialLevel.NextUpdateTime);
                Assert.Null(GameDataManager.Instance.GetDataSpecialLevel.GetSLevsByShopID(1));
            });
        }

        // Chapter 1's second map slot, then its window's play button.
        private static void PlaySecondSlot()
        {
            string slot = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/dungeonContent/DungeonSlotPos_map1(Clone)/_lstDungeonPos[1]/DungeonSlot2/slotBtn";
            Assert.True(StandInPlayer.RunUntil(() => Active(slot), 30f), "no map" + Seen());
            MapJobTests.MapClick(slot);
            string window = "UIManager/Canvas_Base/levelwindowpanel/BtnPlay";
            Assert.True(StandInPlayer.RunUntil(() => Active(window), 10f), "no level window" + Seen());
            StandInPlayer.RunSeconds(1f);
            Click(window);
            Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/kitchen_1_1"), 10f), "no level" + Seen());
        }
    }
}
