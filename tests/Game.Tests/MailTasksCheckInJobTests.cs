using System.Linq;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GMMessage;
using Assets.Scripts.Statistics;
using GameServer;
using LorroVo.Network.Proto;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The hall's jobs from the program's start (LoginJobTests' way): the device's guest, given
    // a new player's state on the server stand-in (the tests share the device), logs in to the hall;
    // then typed clicks on mainInterFace's buttons and the screens they open.
    public class MailTasksCheckInJobTests
    {
        private const string Main = "UIManager/Canvas_Base/mainInterFace/";
        private const string Mail = "UIManager/Canvas_Base/emailpanel/";
        private const string Daily = "UIManager/Canvas_Base/DailyTaskPanel/";
        private const string Reward = "UIManager/Canvas_Tip/getRewardPanel/";
        private const string Box = "UIManager/Canvas_Tip/MessageBoxPanel";

        // Open the first mail (marked read), take its attachment (the rewards box, the gold), close
        // it; collect all takes the other; a second collect-all finds nothing (its message box);
        // the new-mail dot goes off once the last mail is read.
        [Fact]
        public void MailIsReadTakenCollectedAndItsDotGoesOff()
        {
            Run(() =>
            {
                Player p = InHall();
                int gold = p.Count(Player.GoldId);
                Assert.True(Active(Main + "mailBtn/tipPoint/objTip"));
                Click(Main + "mailBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Mail + "ListViewer/Viewport/Content/template/Title"), 10f), "no mailbox" + Seen());
                Assert.Equal(LanguageText("mail_title_1"), Text(Mail + "ListViewer/Viewport/Content/template/Title"));
                // Only the mails show as rows (not their template), and no detail before one is picked.
                Assert.False(Active(Mail + "ListViewer/template"));
                Assert.False(Active(Mail + "DetailViewer"));

                Click(Mail + "ListViewer/Viewport/Content/template");
                Assert.True(StandInPlayer.RunUntil(() => Active(Mail + "DetailViewer/AwardObj/item0"), 10f), "no detail" + Seen());
                Assert.Equal(1, p.Mails[0].status);
                Assert.Equal("X100", Text(Mail + "DetailViewer/AwardObj/item0/Num"));
                Assert.False(Active(Mail + "DetailViewer/AwardObj/cell"));
                StandInPlayer.RunSeconds(0.5f);
                Click(Mail + "DetailViewer/GetAwardGameobject");
                Assert.True(StandInPlayer.RunUntil(() => Active(Reward + "getBtn"), 10f), "no rewards box" + Seen());
                Assert.Equal(gold + 100, p.Count(Player.GoldId));
                Assert.Equal(gold + 100, GameDataManager.Instance.GetDataItem.GetGoldNum());
                Assert.Equal("x100", Text(Reward + "contect/rewardItem(Clone)/numText"));
                StandInPlayer.RunSeconds(0.5f);
                Click(Reward + "getBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Mail + "DetailViewer/DoneTip"), 10f), "no done tip" + Seen());
                Assert.Null(StandInPlayer.FindPath(Reward + "getBtn"));
                Click(Mail + "DetailViewer/closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => !Active(Mail + "DetailViewer"), 10f), "detail stays" + Seen());

                Click(Mail + "getBtn");
                Assert.True(StandInPlayer.RunUntil(() => p.Mails[1].attachmentStatus == 1, 10f), "not collected" + Seen());
                Assert.Equal(5, p.Count(Player.YellowStarId));
                StandInPlayer.RunSeconds(0.5f);
                Click(Mail + "getBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Box), 10f), "no message" + Seen());
                Assert.Equal(LanguageText("msg_nomail"), Text(Box + "/messageText"));
                Click(Box + "/confirmBtn");

                // The last, a notice without attachment, is first now; read, the dot goes off.
                Assert.True(Active(Main + "mailBtn/tipPoint/objTip"));
                Assert.True(StandInPlayer.RunUntil(() => Text(Mail + "ListViewer/Viewport/Content/template/Title") == LanguageText("mail_title_3"), 10f), Seen());
                Click(Mail + "ListViewer/Viewport/Content/template");
                Assert.True(StandInPlayer.RunUntil(() => !Active(Main + "mailBtn/tipPoint/objTip"), 10f), "the dot stays" + Seen());
                Assert.False(Active(Mail + "DetailViewer/GetAwardGameobject"));
            });
        }

        // The ad button (the video is not watched) gives nothing; a quest done (the GM command the
        // stand-in completes quests with) is claimed: its reward, the slot's countdown; claimed
        // again it is refused; once the cooldown is over the refresh gives the slot a new quest.
        [Fact]
        public void DailyTaskIsClaimedOnceAndRefreshedAfterItsCooldown()
        {
            Run(() =>
            {
                Player p = InHall();
                Assert.False(Active(Main + "dailyBtn/tipPoint/objTip"));
                Data_C2S_GMMessage gm = new Data_C2S_GMMessage();
                gm.cmd = GMCMD.AchvDone;
                ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gm));
                Assert.True(StandInPlayer.RunUntil(() => Active(Main + "dailyBtn/tipPoint/objTip"), 10f), "no dot" + Seen());
                Click(Main + "dailyBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Daily + "item1/detailTip") && Text(Daily + "item1/detailTip") != "", 10f), "no daily tasks" + Seen());
                Assert.True(Active(Daily + "item1/getButton"));
                DailyQuestSlotInfo slot = p.Daily.slotInfos.First(s => s.slotId == 1);
                int tid = slot.questInfo.reward.tid;
                int before = p.Count(tid);
                Assert.Equal(slot.questInfo.reward.count.ToString(), Text(Daily + "item1/rewardNum"));

                StandInPlayer.RunSeconds(0.5f);
                Click(Daily + "item1/adButton");
                StandInPlayer.RunSeconds(1.5f);
                Assert.Equal(before, p.Count(tid));
                Assert.False(Active(Reward + "getBtn"));

                Click(Daily + "item1/getButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(Reward + "getBtn"), 10f), "no rewards box" + Seen());
                Assert.Equal(before + slot.questInfo.reward.count, p.Count(tid));
                Assert.Equal(2, slot.status);
                // Its cooldown is the refresh the main screen waits for.
                Assert.Equal(slot.cooldown, GameDataManager.Instance.GetDataDailyQuest.nextUpdatetime);
                Assert.True(Active(Daily + "item1/loadingObj"));
                StandInPlayer.RunSeconds(0.5f);
                Click(Reward + "getBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(Reward + "getBtn") == null, 10f), Seen());

                // Claimed again (its button stays under the countdown): refused, nothing given.
                StandInPlayer.RunSeconds(0.5f);
                Click(Daily + "item1/getButton");
                StandInPlayer.RunSeconds(1f);
                Assert.Equal(before + slot.questInfo.reward.count, p.Count(tid));
                Assert.False(Active(Reward + "getBtn"));

                // The cooldown over (moved to now on both sides), the panel opened again: the
                // countdown asks for the refresh.
                slot.cooldown = Accounts.Now;
                GameDataManager.Instance.GetDataDailyQuest.DailyQuestInfos[1].cooldown = Accounts.Now;
                Click(Daily + "closeButton");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(Daily.TrimEnd('/')) == null, 10f), "daily tasks stay" + Seen());
                StandInPlayer.RunSeconds(1.5f);
                Click(Main + "dailyBtn");
                Assert.True(StandInPlayer.RunUntil(() => p.Daily.slotInfos.First(s => s.slotId == 1).status == 1, 5f), "no refresh" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => Active(Daily + "item1/processingTip") && !Active(Daily + "item1/loadingObj"), 5f), Seen());
            });
        }

        // The check-in signed itself on the player's first day (the panel's auto sign); opened again,
        // day 1 is done and no day can be clicked; the day over, the reset (SignDataUpdate) lets the
        // panel sign day 2 with its reward.
        [Fact]
        public void CheckInSignsOncePerDayAndAgainAfterTheReset()
        {
            Run(() =>
            {
                Player p = InHall();
                const string Panel = "UIManager/Canvas_Tip/CheckInPanel/";
                string day1 = string.Format(LanguageText("sign_signindays"), 1);
                Assert.True(StandInPlayer.RunUntil(() => Active(Panel + "leftTip") && Text(Panel + "leftTip") == day1, 10f), "no first sign-in" + Seen());
                Assert.Equal(1, p.Sign.totalSignCount);
                int gold = p.Count(Player.GoldId);
                StandInPlayer.RunSeconds(0.5f);
                Click(Panel + "closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => !Active(Panel + "leftTip"), 10f), Seen());
                StandInPlayer.RunSeconds(1f);
                Click(Main + "checkInBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Panel + "leftTip"), 10f), "no check-in" + Seen());
                StandInPlayer.RunSeconds(1f);
                Assert.Equal(day1, Text(Panel + "leftTip"));
                // The month's 28 days show, not their template.
                Assert.Equal(28, StandInPlayer.FindPath(Panel).GetComponentsInChildren<Assets.Scripts.UI.Viewer.CheckIn.CheckInItem>().Length);
                Assert.Equal(Panel + "grid/tmpItem(Clone)/button is not interactable", StandInPlayer.Execute("click " + Panel + "grid/tmpItem(Clone)/button"));
                Assert.Equal(1, p.Sign.totalSignCount);
                Click(Panel + "closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => !Active(Panel + "leftTip"), 10f), Seen());

                // The next day: the main screen asks for the reset when it shows again.
                p.Sign.nextUpdateTime = Accounts.Now - 1;
                GameDataManager.Instance.GetDataCheckIn.nextUpdateTime = Accounts.Now - 1;
                // (The hall shown again, twice: the reset's answer, then the day's panel.)
                GameObject main = StandInPlayer.FindPath(Main.TrimEnd('/'));
                main.SetActive(false);
                main.SetActive(true);
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataCheckIn.freeSignCount == 0, 10f), "no reset" + Seen());
                main.SetActive(false);
                main.SetActive(true);
                Assert.True(StandInPlayer.RunUntil(() => p.Sign.totalSignCount == 2, 10f), "no second sign-in" + Seen());
                Assert.Equal(gold + 50, p.Count(Player.GoldId));
                Assert.True(StandInPlayer.RunUntil(() => Active(Panel + "leftTip") && Text(Panel + "leftTip") == string.Format(LanguageText("sign_signindays"), 2), 10f), Seen());
            });
        }

        // Day 1's goals: one not done offers its go button (which closes the screen); done (the GM
        // command), it is claimed: its reward, the goal marked done; day 2's tab is not open yet.
        [Fact]
        public void SevenDayGoalIsClaimedOnItsDay()
        {
            Run(() =>
            {
                Player p = InHall();
                const string Seven = "UIManager/Canvas_Base/sevenDayPanel/";
                const string Slot = Seven + "questView/slotParentTrans/viewSlot(Clone)/";
                Click(Main + "sevenDayBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Slot + "content"), 10f), "no seven-day goals" + Seen());
                Assert.Equal(LanguageText("sevenday_desc_1"), Text(Slot + "content"));
                Assert.False(Active(Seven + "dayItems[1]/btn"));
                // Day 2's tab counts down to its opening.
                Assert.True(StandInPlayer.RunUntil(() => Text(Seven + "dayItems[1]/leftTimeText") != "", 5f), "no countdown" + Seen());
                Assert.Matches(@"^\d\d:\d\d:\d\d", Text(Seven + "dayItems[1]/leftTimeText"));
                Assert.False(Active(Slot + "getBtn"));
                StandInPlayer.RunSeconds(1f);
                Click(Slot + "gotoBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(Seven.TrimEnd('/')) == null, 10f), "the go button leaves it open" + Seen());
                Assert.Equal(0, p.SevenDay.questInfos[0].status);

                Data_C2S_GMMessage gm = new Data_C2S_GMMessage();
                gm.cmd = GMCMD.AchvDone;
                ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gm));
                Assert.True(StandInPlayer.RunUntil(() => p.SevenDay.questInfos[0].status == 1, 10f), Seen());
                StandInPlayer.RunSeconds(1.5f);
                int gold = p.Count(Player.GoldId);
                Click(Main + "sevenDayBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Slot + "getBtn"), 10f), "no claim button" + Seen());
                StandInPlayer.RunSeconds(1f);
                Click(Slot + "getBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Reward + "getBtn"), 10f), "no rewards box" + Seen());
                Assert.Equal(gold + 100, p.Count(Player.GoldId));
                Assert.Equal(2, p.SevenDay.questInfos[0].status);
                StandInPlayer.RunSeconds(0.5f);
                Click(Reward + "getBtn");
                Assert.True(StandInPlayer.RunUntil(() => Text(Slot + "target") == LanguageText("done"), 10f), "not marked done" + Seen());
                Assert.False(Active(Slot + "getBtn"));
            });
        }

        // The device's guest with a new player's state (its starting mails, unsigned, fresh daily
        // quests), past the intro, logged in: the hall.
        internal static Player InHall()
        {
            Account account = TestSetup.StartServer().Accounts.GuestLogin(DeviceInfo.GetDeviceID);
            Player p = Player.Create(account.Player.Base.uid, account.Aid, Tables.Load(Tables.FindTablesFolder()));
            p.NewFlag = false;
            account.Player = p;
            Start(true);
            Assert.True(ReadyAfter(() => Click("UIManager/Canvas_Base/login/LoginType/guestLoginBtn")), "no game" + Seen());
            Assert.True(StandInPlayer.RunUntil(() => Active(Main + "setBtn"), 30f), "no hall" + Seen());
            // The hall's fade-in, over before a user clicks.
            StandInPlayer.RunSeconds(3f);
            return p;
        }
    }
}
