using System;
using System.IO;
using System.Runtime.CompilerServices;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    internal static class TestSetup
    {
        // The server stand-in the tests that go through the start share: the game caches the
        // addresses it reads first (StaticData), so one server serves every start of the run.
        private static GameServer.GameServerHost s_Server;
        internal static GameServer.GameServerHost StartServer()
        {
            return s_Server ?? (s_Server = GameServer.GameServerHost.Start(null));
        }

        // The shared server stops (its players' connections are lost) and starts again on the same
        // ports, with nobody logged in.
        internal static void RestartServer(Action whileStopped)
        {
            GameServer.GameServerHost server = StartServer();
            server.Stop();
            whileStopped();
            s_Server = GameServer.GameServerHost.Start(null, null, server.HttpPort, server.ChannelPort, server.SecondChannelPort);
        }

        // The shared server's player of the game's session.
        internal static GameServer.Player ServerPlayer()
        {
            StartServer().Accounts.CheckToken(Assets.Scripts.FrameWork.Managers.UserData.CacheUserData.Account, Assets.Scripts.FrameWork.Managers.UserData.CacheUserData.Token, out GameServer.Account account);
            return account.Player;
        }

        // The engine's persistentDataPath (PlayerPrefs, downloads) is a fresh folder for each test run.
        [ModuleInitializer]
        internal static void Init()
        {
            string path = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
            Directory.CreateDirectory(path);
            Environment.SetEnvironmentVariable("GAME_PERSISTENT_PATH", path);
            // Every address the game reads (it keeps each from its first use) is the shared server
            // stand-in's, never the code's own.
            Environment.SetEnvironmentVariable("GAME_BASE_URL", StartServer().BaseUrl);
            Environment.SetEnvironmentVariable("GAME_CDN_URL", StartServer().CdnUrl);
        }

        // A fresh scene with the start scene's UIManager (its camera and one canvas per layer, as the
        // host builds it) and GameMaster, and PoolManager's resource table read: Data/persistent, copied
        // into the persistent folder, stands for the downloaded bundles (the table and the placeholder
        // prefabs it names).
        internal static UIManager StartUI()
        {
            StandInPlayer.BeginScene("test");
            ForgetDestroyedListeners();
            ForgetGameData();
            Time.timeScale = 1f;
            CopyFolder(Path.Combine(AppContext.BaseDirectory, "Data", "persistent"), Application.persistentDataPath);
            GameObject ui = Program.BuildUIManager();
            UIManager manager = ui.GetComponent<UIManager>();
            ui.SetActive(true);
            new GameObject("GameMaster").AddComponent<GameMaster>();

            bool ready = false;
            EventMgr.CoreEventDelegate<bool> onReady = e => ready = e.Data;
            EventMgr.Instance.AddEventListener(EnumEventType.LoadManager_LoadReady, onReady);
            PoolManager.Instance.Init();
            StandInPlayer.RunUntil(() => ready, 1f);
            EventMgr.Instance.RemoveEventListener(EnumEventType.LoadManager_LoadReady, onReady);
            Assert.True(ready);
            return manager;
        }

        // The start scene as the host builds it, after an earlier start's objects (destroyed with their
        // scene) have been taken off EventMgr and ServerManager: in one process, their listeners would
        // answer this start's events and replies.
        internal static void BuildStartScene()
        {
            StandInPlayer.Reset();
            ForgetDestroyedListeners();
            ForgetGameData();
            Program.BuildStartScene();
        }

        // The game data that a process builds once from the tables it has read then (PoolGameData):
        // a test that read its own tables would leave their data to the starts after it.
        private static void ForgetGameData()
        {
            typeof(UDCore.UD.Single.TSingle<Assets.Scripts.FrameWork.Managers.Pool.PoolGameData>)
                .GetField("s_Instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        }

        private static void ForgetDestroyedListeners()
        {
            var listeners = (System.Collections.Generic.Dictionary<EnumEventType, System.Collections.Generic.List<Delegate>>)typeof(EventMgr)
                .GetField("mListeners", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(EventMgr.Instance);
            foreach (System.Collections.Generic.List<Delegate> list in listeners.Values)
            {
                list.RemoveAll(d => d.Target is UnityEngine.Object o && o == null);
            }
            // So are the server replies' callbacks (ServerManager) of such objects.
            var callbacks = (System.Collections.Generic.Dictionary<Assets.Scripts.GameServer.MessageRegister.EnumMessageID, System.Collections.Generic.List<Action<Assets.Scripts.GameServer.Interface.IData>>>)typeof(Assets.Scripts.GameServer.ServerManager)
                .GetField("mCallBackDic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Assets.Scripts.GameServer.ServerManager.Instance);
            foreach (System.Collections.Generic.List<Action<Assets.Scripts.GameServer.Interface.IData>> list in callbacks.Values)
            {
                list.RemoveAll(d => d.Target is UnityEngine.Object o && o == null);
            }
        }

        // The hot-update files a start downloaded, which other tests lay out themselves.
        internal static void RemoveDownloads()
        {
            foreach (string folder in new[] { "public", "server_res" })
            {
                string path = Path.Combine(Application.persistentDataPath, folder);
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
        }

        // Takes out of the persistent folder what StartUI put there (tests that bring their own
        // resource table expect none).
        internal static void RemovePersistentData()
        {
            string from = Path.Combine(AppContext.BaseDirectory, "Data", "persistent");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                File.Delete(Path.Combine(Application.persistentDataPath, Path.GetRelativePath(from, file)));
            }
            string[] folders = Directory.GetDirectories(from, "*", SearchOption.AllDirectories);
            Array.Sort(folders, (a, b) => b.Length - a.Length);
            foreach (string folder in folders)
            {
                string target = Path.Combine(Application.persistentDataPath, Path.GetRelativePath(from, folder));
                if (Directory.Exists(target) && Directory.GetFileSystemEntries(target).Length == 0)
                {
                    Directory.Delete(target);
                }
            }
        }

        private static void CopyFolder(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, Path.GetRelativePath(from, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
        }
    }
}
