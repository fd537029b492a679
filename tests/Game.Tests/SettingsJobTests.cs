using System;
using System.IO;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.Statistics;
using GameServer;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The settings jobs from the program's start (StartTests' way): the server stand-in in-process,
    // the host's start scene, a guest login, then typed clicks on mainInterFace's setBtn and the
    // settings screen (the placeholder SetPanel.prefab).
    public class SettingsJobTests
    {
        /// <summary>
        /// Every settings path is built from this prefix, so a moved or renamed SetPanel only needs
        /// this line changed.
        /// </summary>
        private const string Set = "UIManager/Canvas_Base/SetPanel/";

        [Fact]
        public void TheSettingsScreenSwitchesLanguageSoundAndMusic()
        {
            InGame(() =>
            {
                // The kitchen's (or the hall's) music was asked of FMOD from the bank in the resource table.
                Assert.False(string.IsNullOrEmpty(FmodManager.Instance.GetCurBgAudio));
                OpenSettings();
                // Sound and music: the switch is kept in PlayerPrefs (0 off, 1 on); the button's click
                // sound reaches FMOD (the stand-in's log, which the game turned off at its start).
                TextWriter stderr = Console.Error;
                StringWriter log = new StringWriter();
                // The default of 1f makes the expectation 1 - sound hold even when the key was
                // never saved: unset reads as 1, so the click must store 0.
                float sound = PlayerPrefs.GetFloat(FmodManager.soundVoulme, 1f);
                // Logging is switched on and stderr redirected only around this one click, so the
                // log holds just its FMOD line. The finally restores both even when the click's
                // assertion throws.
                Debug.unityLogger.logEnabled = true;
                Console.SetError(log);
                try
                {
                    Click(Set + "soundBtn");
                }
                finally
                {
                    Console.SetError(stderr);
                    Debug.unityLogger.logEnabled = false;
                }
                Assert.Contains("FMOD " + AudioEventType.fx_generalclick + " start", log.ToString());
                Assert.Equal(1f - sound, PlayerPrefs.GetFloat(FmodManager.soundVoulme));
                Click(Set + "musicBtn");
                // The pair of clicks expects music to start on, 0 after the first and 1 after the
                // second, and leaves the setting as it found it.
                Assert.Equal(0f, PlayerPrefs.GetFloat(FmodManager.bgmVoulme));
                Click(Set + "musicBtn");
                Assert.Equal(1f, PlayerPrefs.GetFloat(FmodManager.bgmVoulme));

                // The current language's own slot (the harmless mistake) only closes the list.
                int current = (int)LanguageManager.Instance.GetLanguageType;
                // With languages 0 and 1, current 0 gives other 1, and current 1 gives other 0.
                int other = 1 - current;
                Click(Set + "languageBtn");
                Click(Set + "_lsLanguageSlots[" + current + "]");
                Assert.Equal(current, PlayerPrefs.GetInt(LanguageManager.language));
                Assert.False(StandInPlayer.FindPath(Set + "languageScroll").activeSelf);

                // The other slot: the screens are built again with the other language's rows.
                Click(Set + "languageBtn");
                Click(Set + "_lsLanguageSlots[" + other + "]");
                Assert.Equal(other, PlayerPrefs.GetInt(LanguageManager.language));
                string title = other == 0 ? "Settings" : "设置";
                Assert.True(StandInPlayer.RunUntil(() => Label(Set + "texts/title") == title, 10f), "no " + title + Seen());
                string daily = other == 0 ? "Daily tasks" : "每日任务";
                Assert.True(StandInPlayer.RunUntil(() => Label("UIManager/Canvas_Base/mainInterFace/dailyText") == daily, 10f), "no " + daily + Seen());
                // Puts the starting language back so later tests find the rows they expect. This
                // runs only if every assertion above passed.
                LanguageManager.Instance.SetLanguageType(current);
            });
        }

        [Fact]
        public void TheHotUpdateDownloadsTheChangedFilesOnce()
        {
            string root = Path.Combine(Application.persistentDataPath, "public");
            string login = "UIManager/Canvas_Base/login/LoginType/guestLoginBtn";
            float most = 0f;
            // Keeping the maximum means a later, lower progress event cannot hide that the bar
            // once reached 1.
            EventMgr.CoreEventDelegate<float> onProgress = e => most = Math.Max(most, e.Data);
            EventMgr.Instance.AddEventListener<float>(EnumEventType.DownLoadManager_Progress, onProgress);
            try
            {
                // A first start on a new device: the changed files land in persistentDataPath, the bar fills.
                FromStart(null, () =>
                {
                    Assert.True(StandInPlayer.RunUntil(() => Active(login), 60f), "no login screen" + Seen());
                    Assert.Equal(1f, most);
                    Assert.True(File.Exists(Path.Combine(root, "ns", "ui", "setpanel.unity3d", "SetPanel.prefab")));
                });
                // A second start downloads nothing.
                DateTime before = DateTime.UtcNow;
                FromStart(null, () =>
                {
                    Assert.True(StandInPlayer.RunUntil(() => Active(login), 60f), "no login screen" + Seen());
                    // (FMOD banks are extracted again: FModInit's refresh flag from the first start stays set in this process.)
                    Assert.Equal("", string.Join(" ", Array.FindAll(Directory.GetFiles(root, "*", SearchOption.AllDirectories), f => File.GetLastWriteTimeUtc(f) >= before && !f.EndsWith(".bank"))));
                });
            }
            finally
            {
                EventMgr.Instance.RemoveEventListener<float>(EnumEventType.DownLoadManager_Progress, onProgress);
                // Deleting the downloads in finally keeps a later test's first start a real first
                // start, with files still to fetch.
                TestSetup.RemoveDownloads();
            }
        }

        [Fact]
        public void TheStartPostsItsLaunchAndLoadingStatisticsToTheServer()
        {
            // The server stand-in logs each statinfo post it gets on stderr.
            TextWriter stderr = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(TextWriter.Synchronized(log));
            try
            {
                FromStart(null, () =>
                {
                    string login = "UIManager/Canvas_Base/login/LoginType/guestLoginBtn";
                    // Both conditions are needed because the loading post at 100 may arrive after
                    // the login button is already shown.
                    Assert.True(StandInPlayer.RunUntil(() => Active(login) && log.ToString().Contains("\"progress\":100"), 60f), "no login screen or loading post" + Seen());
                });
            }
            finally
            {
                Console.SetError(stderr);
                TestSetup.RemoveDownloads();
            }
            // The expected lines put deviceId first in each posted JSON body, right after the
            // opening brace.
            string device = "\"deviceId\":\"" + DeviceInfo.GetDeviceID + "\"";
            Assert.Contains("GameServer: statinfo/launch {" + device, log.ToString());
            Assert.Contains("GameServer: statinfo/loading {" + device + ",\"progress\":0}", log.ToString());
            Assert.Contains("GameServer: statinfo/loading {" + device + ",\"progress\":100}", log.ToString());
        }

        // The account tab binds the guest to a name and password (a mismatched repeat is refused
        // first); the account form then logs that name in as the same player.
        [Fact]
        public void TheAccountTabBindsTheGuestAndItsNameLogsTheSamePlayerIn()
        {
            LoginJobTests.Run(() =>
            {
                LoginJobTests.ReturningGuest();
                OpenSettings();
                // The account id before binding; the name login at the end must land on this same
                // account.
                string aid = CacheUserData.Account;
                // A fresh random name keeps repeated runs from colliding with a name bound
                // earlier.
                string name = "b" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string box = "UIManager/Canvas_Tip/MessageBoxPanel";
                LoginJobTests.Click(Set + "tabs/commun/communTab");
                LoginJobTests.Type(Set + "communSpace/Id", name);
                LoginJobTests.Type(Set + "communSpace/Pw", "pw1");
                LoginJobTests.Type(Set + "communSpace/RePw", "pw2");
                // pw1 against pw2 must be refused with LoginUi_18. Only RePw is retyped
                // afterwards, so Id and Pw keep their values.
                LoginJobTests.Click(Set + "communSpace/confirmButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(box), 5f), Seen());
                Assert.Equal(LoginJobTests.LanguageText("LoginUi_18"), Label(box + "/messageText"));
                LoginJobTests.Click(box + "/confirmBtn");
                LoginJobTests.Type(Set + "communSpace/RePw", "pw1");
                LoginJobTests.Click(Set + "communSpace/confirmButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(box) && Label(box + "/messageText") == LoginJobTests.LanguageText("LoginUi_15"), 10f), Seen());

                // Start(true) is followed by the account form's clicks, the same way NewPlayer
                // logs in by name.
                LoginJobTests.Start(true);
                string form = "UIManager/Canvas_Base/login/confirmBox/";
                LoginJobTests.Click("UIManager/Canvas_Base/login/LoginType/idLoginBtn");
                LoginJobTests.Type(form + "IDInputField", name);
                LoginJobTests.Type(form + "PWInputField", "pw1");
                Assert.True(LoginJobTests.ReadyAfter(() => LoginJobTests.Click(form + "LoginButton")), "no game" + Seen());
                Assert.Equal(aid, CacheUserData.Account);
            });
        }

        // The start against the server stand-in (its files under cdn, or another folder), then the job.
        private static void FromStart(string cdn, Action job)
        {
            GameServerHost server = TestSetup.StartServer();
            string baseUrl = Environment.GetEnvironmentVariable("GAME_BASE_URL");
            string cdnUrl = Environment.GetEnvironmentVariable("GAME_CDN_URL");
            Environment.SetEnvironmentVariable("GAME_BASE_URL", server.BaseUrl);
            Environment.SetEnvironmentVariable("GAME_CDN_URL", cdn == null ? server.CdnUrl : server.BaseUrl + cdn);
            try
            {
                TestSetup.BuildStartScene();
                CacheUserData.Token = "";
                job();
            }
            finally
            {
                // Clears what the network bridge holds from this start before the next start opens
                // its own connections.
                NetworkBridgeManager.Instance.Clear();
                Environment.SetEnvironmentVariable("GAME_BASE_URL", baseUrl);
                Environment.SetEnvironmentVariable("GAME_CDN_URL", cdnUrl);
            }
        }



        /// <summary>
        /// Waits up to 30 s for the hall's settings button. The sound button is passed to
        /// ClickUntil as the sign that the screen opened.
        /// </summary>
        private static void OpenSettings()
        {
            string setBtn = "UIManager/Canvas_Base/mainInterFace/setBtn";
            Assert.True(StandInPlayer.RunUntil(() => Active(setBtn), 30f), "no mainInterFace" + Seen());
            LoginJobTests.ClickUntil(setBtn, Set + "soundBtn");
        }

        // From the start with the server stand-in to the game after a guest login, then the job.
        private static void InGame(Action job)
        {
            // The ready listener is added before the scene is built, so a DataReady event raised
            // during the start cannot be missed.
            TestSetup.StartServer();
            bool ready = false;
            EventMgr.CoreEventDelegate<bool> onReady = e => ready = true;
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);
            try
            {
                TestSetup.BuildStartScene();
                CacheUserData.Token = "";
                string guest = "UIManager/Canvas_Base/login/LoginType/guestLoginBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(guest), 60f), "no login screen" + Seen());
                // Lets the frame in which the login screen became active finish before the guest
                // button is clicked.
                StandInPlayer.RunFrames(1);
                Click(guest);
                Assert.True(StandInPlayer.RunUntil(() => ready, 30f), "no game data" + Seen());
                job();
                // Exceptions caught by StandInPlayer during the job fail the test even when every
                // assertion passed. This check runs only if the job returned.
                Assert.Empty(StandInPlayer.Exceptions);
            }
            finally
            {
                EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);
                NetworkBridgeManager.Instance.Clear();
                TestSetup.RemoveDownloads();
            }
        }

        private static void Click(string path)
        {
            // StandInPlayer answers a click with a reply string, and any reply other than "clicked
            // " plus the path fails the test at this click.
            Assert.Equal("clicked " + path, StandInPlayer.Execute("click " + path));
        }

        private static string Label(string path)
        {
            GameObject go = StandInPlayer.FindPath(path);
            // Returns null for a missing object or one without a Text component, so a comparison
            // with an expected label fails instead of throwing.
            return go == null ? null : go.GetComponent<Text>()?.text;
        }

        private static string Seen()
        {
            // Appended to failure messages: the recorded exceptions, one per line, then
            // StandInPlayer's rendering of the UIManager tree.
            return "\n" + string.Join("\n", StandInPlayer.Exceptions) + "\n" + StandInPlayer.Show("UIManager");
        }

        private static bool Active(string path)
        {
            GameObject go = StandInPlayer.FindPath(path);
            // activeInHierarchy treats an object under an inactive parent as hidden, even if its
            // own active flag is set.
            return go != null && go.activeInHierarchy;
        }
    }
}
