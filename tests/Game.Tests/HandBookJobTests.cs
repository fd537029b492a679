using GameServer;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The handbook job from the program's start: the hall's handbook button opens the
    // book on its medal tab (the chef's level, the gift waiting); the gift is taken once; the
    // guest, food and story tabs list the handbook's rows (the new player's food locked).
    public class HandBookJobTests
    {
        private const string Main = "UIManager/Canvas_Base/mainInterFace/";
        private const string Book = "UIManager/Canvas_Base/handbookpanel/";
        private const string Gift = "UIManager/Canvas_Tip/handbookrewardinfo/";
        private const string Reward = "UIManager/Canvas_Tip/getRewardPanel/";

        // A new chef (level 1) takes the level's gift: the gift box, its items, the gold; the
        // slot then shows the next level's gift, locked: opened again it only shows (no second take).
        [Fact]
        public void ChefGiftIsTakenOnceAndTheTabsListTheirRows()
        {
            Run(() =>
            {
                Player p = MailTasksCheckInJobTests.InHall();
                int gold = p.Count(Player.GoldId);
                Click(Main + "handBookBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Book + "medalSpace/rewardSpace/btn"), 10f), "no handbook" + Seen());
                Assert.Equal(LanguageText("handbook_level_1"), Text(Book + "medalSpace/levelText"));
                Assert.Equal(LanguageText("gift_name_10001"), Text(Book + "medalSpace/rewardSpace/reawrdText"));
                Assert.Equal(LanguageText("get"), Text(Book + "medalSpace/rewardSpace/btn/Text"));

                StandInPlayer.RunSeconds(1.5f);
                Click(Book + "medalSpace/rewardSpace/btn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Gift + "sureBtn"), 10f), "no gift" + Seen());
                StandInPlayer.RunSeconds(0.5f);
                Click(Gift + "sureBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Reward + "getBtn"), 10f), "no rewards box" + Seen());
                Assert.Equal(gold + 200, p.Count(Player.GoldId));
                Assert.Equal(2, p.Count(Player.YellowStarId));
                StandInPlayer.RunSeconds(0.5f);
                Click(Reward + "getBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(Gift + "sureBtn") == null, 10f), "gift stays" + Seen());
                Assert.Equal(LanguageText("gift_name_10002"), Text(Book + "medalSpace/rewardSpace/reawrdText"));
                Assert.Equal(LanguageText("show"), Text(Book + "medalSpace/rewardSpace/btn/Text"));

                // Again: the next level's gift, shown only; its button closes, nothing is given.
                Click(Book + "medalSpace/rewardSpace/btn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Gift + "sureBtn"), 10f), "no gift" + Seen());
                Assert.Equal(LanguageText("ok"), Text(Gift + "sureBtn/Text"));
                StandInPlayer.RunSeconds(0.5f);
                Click(Gift + "sureBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(Gift + "sureBtn") == null, 10f), "gift stays" + Seen());
                Assert.Equal(gold + 200, p.Count(Player.GoldId));

                Click(Book + "customerBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Book + "customerSpace"), 10f), "no guests" + Seen());
                Assert.Equal(LanguageText("guest_title_1"), Text(Book + "customerSpace/roleName"));
                Assert.DoesNotContain("Please set", Text(Book + "customerSpace/dialogScrollView/slotParentTrans/viewSlot(Clone)/dialogTitle"));
                Click(Book + "foodBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Book + "foodSpace/foodScrollView/slotParentTrans/viewSlot(Clone)/_lstFoodSlots[0]/lockObj"), 10f), "no foods" + Seen());
                Assert.Equal(LanguageText("chapter_name_1"), Text(Book + "foodSpace/chapterScrollView/slotParentTrans/viewSlot(Clone)/nameText"));
                Click(Book + "storyBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Book + "storySpace/_lstStorySlots[0]"), 10f), "no stories" + Seen());
                Assert.Equal(LanguageText("chapter_name_1"), Text(Book + "storySpace/chapterScrollView/slotParentTrans/viewSlot(Clone)/nameText"));
                Assert.DoesNotContain("Please set", Text(Book + "storySpace/_lstStorySlots[0]/title"));
            });
        }
    }
}
