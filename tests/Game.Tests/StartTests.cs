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
    // The program as the README starts it: the host's start scene on the shipped data, against the
    // server stand-in (started here on the shipped tables), up to the login screen and, after a
    // typed guest login, into the game.
    public class StartTests
    {
        [Fact]
        public void TheStartReachesTheLoginScreenAndAGuestLoginGetsIntoTheGame()
        {
            TestSetup.StartServer();
            bool ready = false;
            EventMgr.CoreEventDelegate<bool> onReady = e => ready = true;
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);
            try
            {
                TestSetup.BuildStartScene();
                // No saved session (an earlier test may have left one), so the login screen waits for a click.
                CacheUserData.Token = "";
                string guest = "UIManager/Canvas_Base/login/LoginType/guestLoginBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(guest), 60f), "no login screen" + Seen());
                // The screen's first frame, where its buttons are wired, as in Unity before a user can click.
                StandInPlayer.RunFrames(1);

                Assert.Equal("clicked " + guest, StandInPlayer.Execute("click " + guest));
                Assert.True(StandInPlayer.RunUntil(() => ready, 30f), "no game data" + Seen());
                // A new player goes through the intro to level 101; the map is shown on the way.
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/kitchenspanel_mainui") || Active("UIManager/Canvas_Dungeon/dungeonMapPanel"), 30f), "neither the map nor level 101" + Seen());
                Assert.Empty(StandInPlayer.Exceptions);
            }
            finally
            {
                EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);
                NetworkBridgeManager.Instance.Clear();
                TestSetup.RemoveDownloads();
            }
        }

        // What the engine caught, and the screens shown, for a failure's message.
        private static string Seen()
        {
            return "\n" + string.Join("\n", StandInPlayer.Exceptions) + "\n" + StandInPlayer.Show("UIManager");
        }

        private static bool Active(string path)
        {
            GameObject go = StandInPlayer.FindPath(path);
            return go != null && go.activeInHierarchy;
        }
    }
}
