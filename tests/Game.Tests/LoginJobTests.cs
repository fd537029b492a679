using System;
using System.IO;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer.Network;
using GameServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The login jobs from the program's start (the host's start scene against the server stand-in),
    // driven by typed lines as a player would type them.
    public class LoginJobTests
    {
        private const string L = "UIManager/Canvas_Base/login";
        private const string Box = "UIManager/Canvas_Tip/MessageBoxPanel";

        // Register (a mismatched repeat is refused first), into the game; a second start with the
        // account form: a wrong password shows its error, the right one gets into the game.
        [Fact]
        public void RegisterThenLoginWithThatNameAndAWrongPasswordShowsItsError()
        {
            Run(() =>
            {
                string name = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Start(true);
                Click(L + "/LoginType/idLoginBtn");
                Click(L + "/confirmBox/RegisteredButton");
                Type(L + "/registerBox/IDInputField", name);
                Type(L + "/registerBox/PWInputField", "pw1");
                Type(L + "/registerBox/RPWInputField", "pw2");
                Click(L + "/registerBox/RegisteredButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(Box), 5f), Seen());
                string mismatch = Text(Box + "/messageText");
                Click(Box + "/confirmBtn");
                Type(L + "/registerBox/RPWInputField", "pw1");
                Click(L + "/registerBox/RegisteredButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(Box) && Text(Box + "/messageText") != mismatch, 10f), Seen());
                Assert.Equal(LanguageText("LoginUi_09"), Text(Box + "/messageText"));
                string aid = CacheUserData.Account;
                Assert.True(ReadyAfter(() => Click(Box + "/confirmBtn")), "no game after register" + Seen());

                Start(true);
                Click(L + "/LoginType/idLoginBtn");
                Type(L + "/confirmBox/IDInputField", name);
                Type(L + "/confirmBox/PWInputField", "wrong");
                Click(L + "/confirmBox/LoginButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(Box), 10f), Seen());
                Assert.Equal(LanguageText("ERROR_ACCOUNT_PASSWORD_INCORRECT"), Text(Box + "/messageText"));
                Click(Box + "/confirmBtn");
                Type(L + "/confirmBox/PWInputField", "pw1");
                Assert.True(ReadyAfter(() => Click(L + "/confirmBox/LoginButton")), "no game after login" + Seen());
                Assert.Equal(aid, CacheUserData.Account);
            });
        }

        // A guest's second start on the same device: the saved session logs the same guest in without
        // a click; once its token has expired, its tip leads back to the login screen,
        // where the guest button logs the same guest in again.
        [Fact]
        public void ASecondStartLogsTheSameGuestInAndAnExpiredSessionShowsTheLoginScreen()
        {
            Run(() =>
            {
                Start(true);
                Assert.True(ReadyAfter(() => Click(L + "/LoginType/guestLoginBtn")), "no game" + Seen());
                string aid = CacheUserData.Account;

                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                Assert.Equal(aid, CacheUserData.Account);

                // The token runs out on the server (the client only knows the server's time once logged in).
                GameServer.Account account;
                TestSetup.StartServer().Accounts.CheckToken(aid, CacheUserData.Token, out account);
                account.ExpireTime = GameServer.Accounts.Now - 1;
                TestSetup.BuildStartScene();
                string tip = "UIManager/Canvas_Tip/ExceptTip(Clone)/Btn";
                Assert.True(StandInPlayer.RunUntil(() => Active(tip), 60f), "no tip" + Seen());
                Assert.Equal(LanguageText("ERROR_TOKEN_EXPIRED"), Text("UIManager/Canvas_Tip/ExceptTip(Clone)/Tip"));
                Click(tip);
                Assert.True(StandInPlayer.RunUntil(() => Active(L + "/LoginType/guestLoginBtn"), 10f), "no login screen" + Seen());
                StandInPlayer.RunFrames(1);
                Assert.True(ReadyAfter(() => Click(L + "/LoginType/guestLoginBtn")), "no game again" + Seen());
                Assert.Equal(aid, CacheUserData.Account);
            });
        }

        // Logout from the settings screen restarts to the login screen, where logging in again gets
        // back into the game as the same player.
        [Fact]
        public void LogoutFromTheSettingsScreenShowsTheLoginScreenAndLoggingInAgainGetsIntoTheGame()
        {
            Run(() =>
            {
                ReturningGuest();
                string aid = CacheUserData.Account;
                string set = "UIManager/Canvas_Base/mainInterFace/setBtn";
                string logout = "UIManager/Canvas_Base/SetPanel/logoutBtn";
                ClickUntil(set, logout);
                Click(logout);
                Assert.True(StandInPlayer.RunUntil(() => Active(L + "/LoginType/guestLoginBtn"), 10f), "no login screen" + Seen());
                Assert.Null(StandInPlayer.FindPath("UIManager/Canvas_Base/mainInterFace"));
                StandInPlayer.RunFrames(1);
                Assert.True(ReadyAfter(() => Click(L + "/LoginType/guestLoginBtn")), "no game again" + Seen());
                Assert.Equal(aid, CacheUserData.Account);
            });
        }

        // A lost connection (the server stops) shows the restart tip with its reason; with the server
        // back, the tip's button restarts to the login screen.
        [Fact]
        public void ALostConnectionShowsTheRestartTipAndRestartingReachesTheLoginScreen()
        {
            Run(() =>
            {
                ReturningGuest();
                string tip = "UIManager/Canvas_Tip/ExceptTip(Clone)";
                TestSetup.RestartServer(() =>
                {
                    Assert.True(StandInPlayer.RunUntil(() => Active(tip), 30f), "no tip" + Seen());
                });
                Assert.StartsWith(LanguageText("tipsbox_networkerror").Split('{')[0], Text(tip + "/Tip"));
                Click(tip + "/Btn");
                Assert.True(StandInPlayer.RunUntil(() => Active(L + "/LoginType/guestLoginBtn"), 40f), "no login screen" + Seen());
                Assert.Null(StandInPlayer.FindPath("UIManager/Canvas_Base/mainInterFace"));
                // The game data the restart cleared, back for the tests after this one.
                Start(true);
                Assert.True(ReadyAfter(() => Click(L + "/LoginType/guestLoginBtn")), "no game after a new start" + Seen());
            });
        }

        // The server list's notices open on the login screen; its second server, picked in the
        // login-type panel, is the one the guest login then goes through.
        [Fact]
        public void TheServerListsNoticesOpenAndAnotherServerCanBeChosen()
        {
            Run(() =>
            {
                GameServerHost server = TestSetup.StartServer();
                server.Notices.Add(new System.Collections.Generic.Dictionary<string, string> { { "subject", "Maintenance" }, { "textContent", "Tonight at ten." } });
                try
                {
                    Start(true);
                }
                finally
                {
                    server.Notices.Clear();
                }
                string notices = "UIManager/Canvas_complete/noticPanel";
                Assert.True(StandInPlayer.RunUntil(() => Active(notices + "/grid/item(Clone)"), 10f), "no notices" + Seen());
                Assert.Equal("Tonight at ten.", Text(notices + "/textPart/text"));
                Assert.Equal("Maintenance", Text(notices + "/grid/item(Clone)/typeSelct/Text"));
                // One notice, one row shown (its template hidden).
                Assert.Single(StandInPlayer.FindPath(notices).GetComponentsInChildren<Assets.Scripts.UI.Viewer.Notice.NoticeItem>());
                Click(notices + "/closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(notices) == null, 5f), "notices stay" + Seen());

                Assert.Equal("picked local 2 at " + L + "/LoginType/ServerSeleted", StandInPlayer.Execute("type " + L + "/LoginType/ServerSeleted local 2"));
                Assert.Equal("127.0.0.1:" + server.SecondChannelPort, Assets.Scripts.FrameWork.Managers.StaticData.ServerRootUrl);
                Assert.True(ReadyAfter(() => Click(L + "/LoginType/guestLoginBtn")), "no game through the second server" + Seen());
            });
        }

        // Back from the background, the game asks the server's time (GameFocus) and hands the time
        // spent away to the level, the intro and the story.
        [Fact]
        public void ResumingAsksTheServersTimeAndReportsTheTimeAway()
        {
            Run(() =>
            {
                RookieJobTests.NewPlayer();
                int away = -1;
                EventMgr.CoreEventDelegate<int> onAway = e => away = e.Data;
                EventMgr.Instance.AddEventListener<int>(EnumEventType.LoadLevelFouceTime, onAway);
                try
                {
                    StandInPlayer.Execute("pause");
                    StandInPlayer.Execute("resume");
                    Assert.True(StandInPlayer.RunUntil(() => away >= 0, 30f), "no server time" + Seen());
                }
                finally
                {
                    EventMgr.Instance.RemoveEventListener<int>(EnumEventType.LoadLevelFouceTime, onAway);
                }
            });
        }

        // A guest past the intro (a new player's goes on to the first level), started again: the
        // saved session gets the hall.
        internal static void ReturningGuest()
        {
            Start(true);
            Assert.True(ReadyAfter(() => Click(L + "/LoginType/guestLoginBtn")), "no game" + Seen());
            Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/kitchenspanel_mainui") || Active("UIManager/Canvas_Dungeon/dungeonMapPanel"), 30f), "no intro's end" + Seen());
            Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
            Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/mainInterFace/setBtn"), 30f), "no hall" + Seen());
            // The day's check-in opens by itself in the hall and signs the free day: closed as a player would.
            string checkIn = "UIManager/Canvas_Tip/CheckInPanel/";
            var sign = Assets.Scripts.FrameWork.Managers.GameDataManager.Instance.GetDataCheckIn;
            if (StandInPlayer.RunUntil(() => Active(checkIn + "closeBtn") || sign.freeSignCount > 0, 3f) && sign.freeSignCount == 0)
            {
                StandInPlayer.RunUntil(() => sign.freeSignCount > 0, 10f);
                StandInPlayer.RunSeconds(0.5f);
                Click(checkIn + "closeBtn");
                StandInPlayer.RunUntil(() => !Active(checkIn + "closeBtn"), 10f);
            }
        }

        // The start; with a fresh session it waits on the login screen.
        internal static void Start(bool loginScreen)
        {
            if (loginScreen)
            {
                CacheUserData.Token = "";
            }
            TestSetup.BuildStartScene();
            if (loginScreen)
            {
                Assert.True(StandInPlayer.RunUntil(() => Active(L + "/LoginType/guestLoginBtn"), 60f), "no login screen" + Seen());
                StandInPlayer.RunFrames(1);
            }
        }

        internal static bool ReadyAfter(Action act)
        {
            bool ready = false;
            EventMgr.CoreEventDelegate<bool> onReady = e => ready = true;
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);
            try
            {
                act();
                return StandInPlayer.RunUntil(() => ready, 60f);
            }
            finally
            {
                EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);
            }
        }

        internal static void Run(Action body)
        {
            TestSetup.StartServer();
            try
            {
                body();
                Assert.Empty(StandInPlayer.Exceptions);
            }
            finally
            {
                NetworkBridgeManager.Instance.Clear();
                TestSetup.RemoveDownloads();
            }
        }

        internal static void Click(string path)
        {
            StandInPlayer.RunFrames(1);
            Assert.Equal("clicked " + path, StandInPlayer.Execute("click " + path));
            StandInPlayer.RunFrames(1);
        }

        // Taps the button again until what it opens shows (a hall still fading in ignores taps).
        internal static void ClickUntil(string path, string shown)
        {
            Assert.True(StandInPlayer.RunUntil(() => Active(shown) || StandInPlayer.Execute("click " + path) == null, 15f), "no " + shown + Seen());
            StandInPlayer.RunFrames(1);
        }

        internal static void Type(string path, string text)
        {
            Assert.Equal("typed into " + path, StandInPlayer.Execute("type " + path + " " + text));
        }

        internal static string Text(string path)
        {
            return StandInPlayer.FindPath(path).GetComponent<UnityEngine.UI.Text>().text;
        }

        internal static string LanguageText(string key)
        {
            return Assets.Scripts.FrameWork.Managers.LanguageManager.Instance.GetLanguageStr(key);
        }

        internal static string Seen()
        {
            return "\n" + string.Join("\n", StandInPlayer.Exceptions) + "\n" + StandInPlayer.Show("UIManager");
        }

        internal static bool Active(string path)
        {
            GameObject go = StandInPlayer.FindPath(path);
            return go != null && go.activeInHierarchy;
        }
    }
}
