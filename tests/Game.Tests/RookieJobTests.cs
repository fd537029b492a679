using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GMMessage;
using LorroVo.Network.Proto;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The tutorial, the intro, the story dialogues and the tip points from the program's start (the
    // host's start scene against the server stand-in), driven by typed lines.
    public class RookieJobTests
    {
        private const string L = "UIManager/Canvas_Base/login";
        private const string Panel = "UIManager/Canvas_Rookie/rookiepanel/";

        // A new guest's first level opens the tutorial of level 101 (Class_rookie: guide 1001 in two
        // steps, the second saved on the server, then guide 1002). A tap on the mask beside the
        // highlighted target does not go on; a start after the saved step resumes with guide 1002.
        [Fact]
        public void ANewPlayersTutorialGoesStepByStepAndAStartAfterASavedStepResumesThere()
        {
            Run(() =>
            {
                NewPlayer();
                Assert.True(StandInPlayer.RunUntil(() => Active(Panel + "uiRookiTip") && Text(Panel + "uiRookiTip/Text") == LanguageText("rookie_1001_1"), 30f), "no tutorial" + Seen());
                StandInPlayer.RunSeconds(0.3f);
                Click(Panel + "btnAllSreen");
                Assert.True(StandInPlayer.RunUntil(() => Text(Panel + "uiRookiTip/Text") == LanguageText("rookie_1001_2"), 2f), Seen());
                StandInPlayer.RunSeconds(0.3f);
                Click(Panel + "BlackMaskHole");
                StandInPlayer.RunSeconds(0.5f);
                Assert.Equal(LanguageText("rookie_1001_2"), Text(Panel + "uiRookiTip/Text"));
                Click("UIManager/Canvas_Base/kitchenspanel_mainui/objGuide");
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataGuide.CheckHasGuided(1001), 5f), Seen());
                Assert.True(StandInPlayer.RunUntil(() => Text(Panel + "uiRookiTip/Text") == LanguageText("rookie_1002_1"), 2f), Seen());

                // Started again before the last step: the map, with guide 1001 known and 1002 not.
                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                Assert.True(GameDataManager.Instance.GetDataGuide.CheckHasGuided(1001));
                Assert.False(GameDataManager.Instance.GetDataGuide.CheckHasGuided(1002));
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/mainInterFace/setBtn"), 30f), "no hall" + Seen());
                StandInPlayer.RunSeconds(1f);
                // The level as the map's level slot would start it (the new player's own way in).
                GameLevelManagerNew.Instance.DirectPlayGameLevel(101, 1, 0, 1);
                Assert.True(StandInPlayer.RunUntil(() => Active(Panel + "uiRookiTip") && Text(Panel + "uiRookiTip/Text") == LanguageText("rookie_1002_1"), 10f), "no tutorial" + Seen());
                StandInPlayer.RunSeconds(0.3f);
                Click(Panel + "btnAllSreen");
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataGuide.CheckHasGuided(1002), 5f), Seen());
                StandInPlayer.RunFrames(2);
                Assert.False(Active("UIManager/Canvas_Rookie/rookiepanel"));
                Assert.False(RookieManager.Instance.isRookie);
                GameServer.Player player = TestSetup.ServerPlayer();
                Assert.Equal(new[] { 1001, 1002 }, player.Guide.guideInfos.Select(g => g.guideId).OrderBy(g => g));
                Assert.Contains(101, player.Guide.taskList);
                // The intro's story, its movie seen to the end, was finished on the server before all this.
                Assert.Contains(1, player.Guide.storyList.Select(st => st.tid));
            });
        }

        // The level-up box, which the hall opens when the server's change log raises the player's
        // level (here through the game's GM message; a won level's exp does the same): too little exp
        // opens nothing, enough shows the new level and the stamina the level row gave.
        [Fact]
        public void EnoughExpForTheNextLevelOpensTheLevelUpBoxWhichItsButtonCloses()
        {
            Run(() =>
            {
                NewPlayer();
                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/mainInterFace/setBtn"), 30f), "no hall" + Seen());
                const string Box = "UIManager/Canvas_Tip/LevUpPanel/";
                AddExp(50);
                StandInPlayer.RunSeconds(1f);
                Assert.False(Active(Box + "NextButton"));
                Assert.Equal(1, GameDataManager.Instance.GetDataPlayer.level);

                int hp = GameDataManager.Instance.GetDataItem.GetHPNum();
                AddExp(60);
                Assert.True(StandInPlayer.RunUntil(() => Active(Box + "NextButton"), 5f), "no level-up box" + Seen());
                StandInPlayer.RunSeconds(0.5f);
                Assert.Equal("2", Text(Box + "LevNum"));
                Assert.Equal((hp + 30).ToString(), Text(Box + "phyStrangthNowNum"));
                Assert.Equal(hp.ToString(), Text(Box + "phyStrangthLastNum"));
                Click(Box + "NextButton");
                Assert.True(StandInPlayer.RunUntil(() => !Active(Box + "NextButton"), 5f), "the box stays" + Seen());
                Assert.False(GameDataManager.Instance.GetDataPlayer.isLevUp);
            });
        }

        private static void AddExp(int exp)
        {
            Data_C2S_GMMessage gm = new Data_C2S_GMMessage { cmd = "AddExp" };
            gm.AddArgs(exp.ToString());
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gm));
        }

        // A new account (the device's guest may have played in an earlier test of the run) in the game.
        internal static void NewPlayer()
        {
            Start(true);
            Click(L + "/LoginType/idLoginBtn");
            Click(L + "/confirmBox/RegisteredButton");
            Type(L + "/registerBox/IDInputField", "r" + System.Guid.NewGuid().ToString("N").Substring(0, 8));
            Type(L + "/registerBox/PWInputField", "pw");
            Type(L + "/registerBox/RPWInputField", "pw");
            Click(L + "/registerBox/RegisteredButton");
            Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Tip/MessageBoxPanel"), 10f), Seen());
            Assert.True(ReadyAfter(() => Click("UIManager/Canvas_Tip/MessageBoxPanel/confirmBtn")), "no game" + Seen());
        }
    }
}
