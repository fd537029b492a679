/*
 * Runs one guest session against a GameServerHost started in-process. It writes table files,
 * starts the server on a free port, reads the server list to learn the channel address and logs in
 * as a guest over HTTP. It then lets HttpManager run login and game init until GameDataManager
 * reports ready, and sends a tool upgrade the player cannot afford. Each step waits for its
 * callback or event before the next one starts, in the order the comments give. The finally block
 * clears the bridge, stops the server and deletes the temp folder even when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GetServerList;
using Assets.Scripts.GameServer.Content.KitchenToolUpgrade;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.GameStart;
using Assets.Scripts.Statistics;
using GameServer;
using LitJson;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The game's own client code against the server stand-in started here, on tables written here.
    public class GameServerTests
    {
        [Fact]
        public void GuestLoginFillsTheGameDataAndAnUpgradeDearerThanTheGoldChangesNothing()
        {
            // A GUID-named folder keeps runs from sharing or overwriting each other's table files.
            string tables = Path.Combine(Path.GetTempPath(), "game-server-tables-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tables);
            WriteTables(tables);
            // On a given HTTP port (a free one here).
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Binding to port 0 lets the OS pick a free port; the probe is stopped so the server
            // can bind that port itself.
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            GameServerHost server = GameServerHost.Start(tables, null, port);
            try
            {
                StandInPlayer.BeginScene("test");
                GameObject host = new GameObject("host");
                host.AddComponent<GameMaster>();
                host.AddComponent<OverAllMaskMgr>();
                ServerManager.Instance.Init();

                // The server list names the channel, as NetworkBridgeManager.GetServerList asks it.
                string channel = null;
                Action<IData> onServers = data => channel = (data as Data_S2C_GetServerList).GetFirstServerInfo().url;
                ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GetServerList, onServers);
                ServerManager.Instance.SendMessage(new Message_C2S_GetServerList(new Data_C2S_GetServerList { url = server.BaseUrl + "serverinfo" }));
                // RunUntil pumps frames until the condition holds or 10 seconds pass, and returns
                // false on timeout, which fails the assertion.
                Assert.True(StandInPlayer.RunUntil(() => channel != null, 10f));
                ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GetServerList, onServers);
                // The same channel address becomes both the root URL and the bridge's target, so
                // both must be set before login starts.
                StaticData.ServerRootUrl = channel;
                NetworkBridgeManager.Instance.Init(channel);

                // Guest login in SplashLoading.GuestLogin's shape, from a device whose id is saved
                // (the Android id can't be read here).
                PlayerPrefs.SetString("deviceinfo_deviceid", "test-device");
                bool loggedIn = false;
                // The body is the JSON of a DataHttp whose only field is the device id read
                // through DeviceInfo.
                string body = new DataHttp(0, "", new Dictionary<string, object> { { "deviceId", DeviceInfo.GetDeviceID } }).JsonString;
                // The request completes on a later frame through WebRequestPool, so loggedIn is
                // polled below instead of checked at once.
                TSingleBehaviour<WebRequestPool>.Instance.AddTask(new ServerRequestData(server.BaseUrl + "guest/login", body,
                    new Dictionary<string, string> { { "Content-Type", "application/json" } }, result =>
                    {
                        JsonData root = JsonMapper.ToObject(result.DownloadData.text);
                        // A code of "0" is success; aid, token and expireTime from the data object
                        // are cached for the calls that follow.
                        Assert.Equal("0", root["code"].ToString());
                        CacheUserData.Account = root["data"]["aid"].ToString();
                        CacheUserData.Token = root["data"]["token"].ToString();
                        CacheUserData.EffectData = (int)root["data"]["expireTime"];
                        loggedIn = true;
                    }));
                Assert.True(StandInPlayer.RunUntil(() => loggedIn, 10f));

                // LoginServer, then GameInit, as SplashLoading.StartLogin starts them.
                bool ready = false;
                // Unlike the data test, this handler ignores the event's value and only records
                // that DataReady was raised.
                EventMgr.CoreEventDelegate<bool> onReady = e => ready = true;
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);
                TSingleBehaviour<HttpManager>.Instance.Init(0);
                Assert.True(StandInPlayer.RunUntil(() => ready, 10f));
                EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.GameDataManager_DataReady, onReady);

                GameDataManager data = GameDataManager.Instance;
                // The player id from game init must equal the aid returned by guest login, parsed
                // as a long.
                Assert.Equal(long.Parse(CacheUserData.Account), data.UserID);
                Assert.True(data.IsNewPlayer);
                Assert.Equal(1, data.playerLev);
                // 120 gold comes from gameinfo row 1 and 30 HP from actionmax, as WriteTables put
                // them in the server's tables.
                Assert.Equal(120, data.GetDataItem.GetGoldNum());
                Assert.Equal(30, data.GetDataItem.GetHPNum());

                // Level 1 of tool 101 costs 500 gold.
                Data_S2C_KitchenToolUpgrade upgrade = null;
                Action<IData> onUpgrade = reply => upgrade = reply as Data_S2C_KitchenToolUpgrade;
                ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_KitchenToolUpgrade, onUpgrade);
                // ToolId 101 matches the ToolsType "101" shared by rows t1 and t2, not either
                // row's ID.
                ServerManager.Instance.SendMessage(new Message_C2S_KitchenToolUpgrade(new Data_C2S_KitchenToolUpgrade { ToolId = 101 }));
                Assert.True(StandInPlayer.RunUntil(() => upgrade != null, 10f));
                ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_KitchenToolUpgrade, onUpgrade);

                // Level 1 costs 500 gold against the 120 held, so the server refuses with
                // ERROR_MONEY_NOT_ENOUGH and gold stays at 120.
                Assert.False(upgrade.IsSuccess);
                Assert.Equal("ERROR_MONEY_NOT_ENOUGH", upgrade.ErrorCode);
                Assert.Equal(120, data.GetDataItem.GetGoldNum());
                // Exceptions collects anything thrown during the pumped frames, including the
                // callbacks above.
                Assert.Empty(StandInPlayer.Exceptions);

                // Started again on the same HTTP port, its channels are on the same two ports after it:
                // the server list read before still names its channel.
                server.Stop();
                // The server is restarted on the same HTTP port; the channel address read before
                // the restart must still be valid.
                server = GameServerHost.Start(tables, null, port);
                Assert.Equal("127.0.0.1:" + server.ChannelPort, channel);
                // The two channel ports follow the HTTP port: for HTTP port 5000 they would be
                // 5001 and 5002.
                Assert.Equal(new[] { port + 1, port + 2 }, new[] { server.ChannelPort, server.SecondChannelPort });
            }
            finally
            {
                // The bridge is cleared before the server stops and the folder is deleted, so no
                // client connection is left pointing at a stopped server.
                NetworkBridgeManager.Instance.Clear();
                server.Stop();
                Directory.Delete(tables, true);
            }
        }

        // The rows the login and the upgrade need, set into the client's tables and written for the
        // server in the game's table format.
        private static void WriteTables(string folder)
        {
            // Each table's static Data is assigned first and then written: GetDicBytes on an empty
            // instance serializes the whole static table, as the Lua test's round trip also shows.
            Class_gameparameter.Data = new Dictionary<string, Class_gameparameter>
            {
                ["actionmax"] = new Class_gameparameter { ID = "actionmax", Value = 30 },
                ["doublecoin_time"] = new Class_gameparameter { ID = "doublecoin_time", Value = 0 },
                ["SignAdsRewardTimes"] = new Class_gameparameter { ID = "SignAdsRewardTimes", Value = 0 },
            };
            File.WriteAllBytes(Path.Combine(folder, "Class_gameparameter.txt"), new Class_gameparameter().GetDicBytes());
            Class_level.Data = new Dictionary<int, Class_level>
            {
                [1] = new Class_level { Level = 1, Exp = 100, ApMaxIncrease = 0, ApRecover = 5, Reward = new Struct_Burst2Int[0] },
            };
            File.WriteAllBytes(Path.Combine(folder, "Class_level.txt"), new Class_level().GetDicBytes());
            Class_gameinfo.Data = new Dictionary<int, Class_gameinfo>
            {
                [1] = new Class_gameinfo { ID = 1, gold = 120, diamond = 5, item = "", story_id = "", scene_obj = "", illustration_id = "", scene_name = "", bgm_id = "", download_group = "" },
            };
            File.WriteAllBytes(Path.Combine(folder, "Class_gameinfo.txt"), new Class_gameinfo().GetDicBytes());
            Class_tools.Data = new Dictionary<string, Class_tools>
            {
                ["t1"] = Tool("t1", 1, 500),
                ["t2"] = Tool("t2", 2, 900),
            };
            File.WriteAllBytes(Path.Combine(folder, "Class_tools.txt"), new Class_tools().GetDicBytes());
            // These tables are emptied only on the client side and no file is written for them.
            Class_chapter.Data = new Dictionary<string, Class_chapter>();
            Class_advertisement.Data = new Dictionary<int, Class_advertisement>();
            Class_mapdapos.Data = new Dictionary<int, Class_mapdapos>();
        }

        /// <summary>
        /// Builds a tool row whose whole upgrade cost is one CostMoney pair with Key 1 and the
        /// given gold; both rows share MaxLevel 2 and ToolsType "101".
        /// </summary>
        private static Class_tools Tool(string id, int level, int gold)
        {
            return new Class_tools
            {
                ID = id, Notice = "", ToolsLv = level, MaxLevel = 2, ToolsType = "101", PlaceMaterialID = "", OutputMaterialID = "", OutputFood = "",
                ResourceName = "", UpgradeName = "", UpgradeResId = "", UpgradePosition = "", ShowinUpgradePanel = 1,
                CostMoney = new[] { new Struct_Burst2Int { Key = 1, Value = gold } },
            };
        }
    }
}
