// Accounts, tokens and each player's state, kept in memory by the server stand-in. A guest login
// makes an account (one per device id); a token lasts TokenLifetime seconds from its login, as the
// expireTime handed out says. A new account starts as a new player built from the config tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LorroVo.Network.Proto;

namespace GameServer
{
    /// <summary>
    /// Keeps every account in this process's memory only, found by aid, device id or user name in
    /// three dictionaries that share one lock, so each public call sees them in step. Create gives
    /// aids in order from 10001 and builds the account's Player from the tables at once. Every
    /// guest login, register, login and bind replaces the token, so an older token for that account
    /// then fails CheckToken as invalid rather than expired. Bind puts the name into the name
    /// index, so later name logins find the former guest account.
    /// </summary>
    public class Account
    {
        public string Aid;
        public string Username;
        public string Password;
        public string DeviceId;
        public string Token;
        public int ExpireTime;
        public bool IsGuest;
        public Player Player;
    }

    public class Accounts
    {
        public const int TokenLifetime = 7 * 24 * 3600;

        private readonly object mLock = new object();
        private readonly Dictionary<string, Account> mByAid = new Dictionary<string, Account>();
        private readonly Dictionary<string, Account> mByDevice = new Dictionary<string, Account>();
        private readonly Dictionary<string, Account> mByName = new Dictionary<string, Account>();
        private readonly Tables mTables;
        private long mNextUid = 10001;

        public Accounts(Tables tables)
        {
            mTables = tables;
        }

        public static int Now
        {
            get { return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
        }

        /// <summary>
        /// The device's guest account, made on its first login, with a fresh token.
        /// </summary>
        public Account GuestLogin(string deviceId)
        {
            lock (mLock)
            {
                Account account;
                if (!mByDevice.TryGetValue(deviceId, out account))
                {
                    account = Create(null, null);
                    account.IsGuest = true;
                    account.DeviceId = deviceId;
                    mByDevice[deviceId] = account;
                }
                NewToken(account);
                return account;
            }
        }

        public ErrorCode Register(string username, string password, out Account account)
        {
            lock (mLock)
            {
                account = null;
                if (string.IsNullOrEmpty(username))
                {
                    return ErrorCode.ERROR_INVALID_REQUEST;
                }
                if (string.IsNullOrEmpty(password))
                {
                    return ErrorCode.ERROR_ACCOUNT_PASSWORD_INVALID;
                }
                if (mByName.ContainsKey(username))
                {
                    return ErrorCode.ERROR_ACCOUNT_ALREADY_EXISTS;
                }
                account = Create(username, password);
                NewToken(account);
                return ErrorCode.ERROR_OK;
            }
        }

        public ErrorCode Login(string username, string password, out Account account)
        {
            lock (mLock)
            {
                if (username == null || !mByName.TryGetValue(username, out account) || account.Password != password)
                {
                    account = null;
                    return ErrorCode.ERROR_ACCOUNT_PASSWORD_INCORRECT;
                }
                NewToken(account);
                return ErrorCode.ERROR_OK;
            }
        }

        /// <summary>
        /// Gives a guest account a user name and password; it gets a new token.
        /// </summary>
        public ErrorCode Bind(string aid, string token, string username, string password, out Account account)
        {
            lock (mLock)
            {
                ErrorCode check = CheckToken(aid, token, out account);
                if (check != ErrorCode.ERROR_OK)
                {
                    return check;
                }
                if (string.IsNullOrEmpty(username))
                {
                    return ErrorCode.ERROR_INVALID_REQUEST;
                }
                if (string.IsNullOrEmpty(password))
                {
                    return ErrorCode.ERROR_ACCOUNT_PASSWORD_INVALID;
                }
                if (!account.IsGuest)
                {
                    return ErrorCode.ERROR_IDENTITY_TYPE_USERNAME_IS_BIND;
                }
                if (mByName.ContainsKey(username))
                {
                    return ErrorCode.ERROR_ACCOUNT_ALREADY_EXISTS;
                }
                account.IsGuest = false;
                account.Username = username;
                account.Password = password;
                mByName[username] = account;
                NewToken(account);
                return ErrorCode.ERROR_OK;
            }
        }

        public ErrorCode CheckToken(string aid, string token, out Account account)
        {
            lock (mLock)
            {
                if (aid == null || !mByAid.TryGetValue(aid, out account) || account.Token == null || account.Token != token)
                {
                    account = null;
                    return ErrorCode.ERROR_INVALID_TOKEN;
                }
                return Now >= account.ExpireTime ? ErrorCode.ERROR_TOKEN_EXPIRED : ErrorCode.ERROR_OK;
            }
        }

        private Account Create(string username, string password)
        {
            long uid = mNextUid++;
            Account account = new Account();
            account.Aid = uid.ToString(CultureInfo.InvariantCulture);
            account.Username = username;
            account.Password = password;
            account.Player = Player.Create(uid, account.Aid, mTables);
            mByAid[account.Aid] = account;
            if (username != null)
            {
                mByName[username] = account;
            }
            return account;
        }

        private static void NewToken(Account account)
        {
            account.Token = Guid.NewGuid().ToString("N");
            account.ExpireTime = Now + TokenLifetime;
        }
    }

    /// <summary>
    /// One player's state, in the game's own proto classes. Handlers lock it while they work.
    /// </summary>
    public class Player
    {
        public const int GoldId = 1;
        public const int DiamondId = 2;
        public const int YellowStarId = 3;
        public const int HpId = 4;
        public const int NailId = 7;
        public const int BrickId = 8;

        public const int MailDays = 7;
        public static readonly Dictionary<string, string> StartingMailItems = new Dictionary<string, string> { { "1", "1_100|2_10" }, { "2", "3_5" } };

        public PlayerBaseInfo Base;
        public bool NewFlag = true;
        public readonly SortedDictionary<int, int> Items = new SortedDictionary<int, int>();
        public readonly SortedDictionary<int, KitchenToolInfo> Tools = new SortedDictionary<int, KitchenToolInfo>();
        public readonly List<int> UnlockedTools = new List<int>();
        public readonly SortedDictionary<int, ChapterInfo> Chapters = new SortedDictionary<int, ChapterInfo>();
        public readonly Dictionary<string, GameLevelInfo> Levels = new Dictionary<string, GameLevelInfo>();
        public readonly HashSet<int> WonTasks = new HashSet<int>();
        public readonly Dictionary<string, HashSet<int>> TakenLevelGifts = new Dictionary<string, HashSet<int>>();
        public readonly SortedDictionary<int, ShopInfo> Shops = new SortedDictionary<int, ShopInfo>();
        public DailyQuestData Daily = new DailyQuestData();
        public readonly List<AchievementInfo> Achievements = new List<AchievementInfo>();
        public readonly List<int> Functions = new List<int>();
        public SevenDayGoalData SevenDay = new SevenDayGoalData();
        public SignData Sign = new SignData();
        public readonly List<MailInfo> Mails = new List<MailInfo>();
        public OrderData Orders = new OrderData();
        public GuideData Guide = new GuideData();
        public IllusData Illus = new IllusData();
        public readonly HashSet<int> ChefGiftsTaken = new HashSet<int>();
        public AdData Ad = new AdData();
        public EnergyData Energy = new EnergyData();
        public MallData Mall = new MallData();
        public readonly Dictionary<int, int> GoodsBought = new Dictionary<int, int>();
        public MiscData Misc = new MiscData();
        public SpecialLevelData Special = new SpecialLevelData();
        public ClothData Cloth = new ClothData();
        public readonly SortedDictionary<string, string> KeyValues = new SortedDictionary<string, string>(StringComparer.Ordinal);
        public readonly Dictionary<string, TradeOrderCreateResponse> TradeOrders = new Dictionary<string, TradeOrderCreateResponse>();
        public int LastWinIncome;
        public int NextMailUid = 1;
        public int NextTradeNo = 1;

        public int Count(int tid)
        {
            int count;
            return Items.TryGetValue(tid, out count) ? count : 0;
        }

        /// <summary>
        /// A new player: level 1 (or the first Class_level row), the first Class_chapter row's
        /// chapter with its shop (NewShop), the starting items of the first Class_gameinfo row if
        /// the tables have one, HP at "actionmax", the first Class_mapad row's spot on the map.
        /// </summary>
        public static Player Create(long uid, string account, Tables tables)
        {
            int now = Accounts.Now;
            Player p = new Player();
            Class_level firstLevel = tables.All<Class_level>().OrderBy(l => l.Level).FirstOrDefault();
            Class_chapter firstChapter = tables.All<Class_chapter>().FirstOrDefault();
            Class_gameinfo info = tables.All<Class_gameinfo>().OrderBy(g => g.ID).FirstOrDefault();
            Class_mapad firstAd = tables.All<Class_mapad>().OrderBy(m => m.AdId).FirstOrDefault();
            int chapter = firstChapter != null ? IntOf(firstChapter.ID) : 1;
            if (info != null && info.chapter_id > 0 && tables.Find<Class_chapter>(c => c.ID == info.chapter_id.ToString(CultureInfo.InvariantCulture)) != null)
            {
                chapter = info.chapter_id;
            }
            p.Base = new PlayerBaseInfo
            {
                uid = uid,
                account = account,
                name = "guest" + account,
                level = firstLevel != null ? firstLevel.Level : 1,
                exp = 0,
                updateHPTime = now,
                chapterId = chapter,
                infinityHPTime = 0,
            };
            if (info != null)
            {
                p.Give(GoldId, info.gold);
                p.Give(DiamondId, info.diamond);
                p.Give(YellowStarId, info.yellow_star);
                p.Give(NailId, info.nail);
                p.Give(BrickId, info.brick);
                foreach (ItemInfo item in Tables.ParseItems(info.item))
                {
                    p.Give(item.tid, item.count);
                }
            }
            p.Items[HpId] = p.HpMax(tables);
            p.Chapters[chapter] = new ChapterInfo { tid = chapter, unlockedPhase = { 1 } };
            p.Shops[chapter] = NewShop(chapter, tables, now);
            foreach (Class_achievements row in tables.All<Class_achievements>())
            {
                p.Achievements.Add(new AchievementInfo { tid = IntOf(row.ID), progress = 0, status = 0 });
            }
            p.SevenDay.startTime = now;
            foreach (Class_7daygoal row in tables.All<Class_7daygoal>())
            {
                p.SevenDay.questInfos.Add(new SevenDayQuestInfo { tid = IntOf(row.Id), progress = 0, status = 0 });
            }
            // Nothing in the game sends mail, so a new player finds the Class_mail rows in the
            // mailbox: system mails (type 1, their texts from the table) kept MailDays days, each
            // with the attachment StartingMailItems names for it (the table has no reward column).
            foreach (Class_mail row in tables.All<Class_mail>())
            {
                string items;
                MailInfo mail = new MailInfo { uid = p.NextMailUid++, tid = IntOf(row.Id), type = 1, sender = 1, subject = "", content = "", createTime = now, expireTime = now + MailDays * 86400, status = 0, attachmentStatus = 0 };
                mail.attachedItems.AddRange(Tables.ParseItems(StartingMailItems.TryGetValue(row.Id, out items) ? items : ""));
                p.Mails.Add(mail);
            }
            p.Sign = new SignData { totalSignCount = 0, freeSignCount = 0, paySignCount = 0, monthlyFreeSignCount = 0, nextUpdateTime = NextMidnight(now) };
            p.Orders = new OrderData { nextGenerateTime = now, nextUpdateTime = now };
            p.Special = new SpecialLevelData { nextUpdateTime = NextMidnight(now) };
            // The chef gift waiting: the gift of the chef's level (the handbook reads tid 0 as taken).
            Class_handbook firstChef = tables.Find<Class_handbook>(h => h.Level == "1");
            p.Illus = new IllusData { chefLvInfo = new ChefLvInfo { level = 1, exp = 0 }, chefGiftInfo = new ChefGiftInfo { tid = firstChef != null ? firstChef.LevelGift : 0, chefLv = 1 } };
            p.Ad = new AdData { mainAdWatchCount = 0, mainAdCooldown = 0, levelAdWatchCount = 0, nextUpdateTime = NextMidnight(now), signAdWatchCount = 0, mapAdId = firstAd != null ? firstAd.AdId : 0, mapAdCooldown = 0 };
            p.Misc = new MiscData
            {
                ngpData = new NgpData { status = 0, packId = 0, type = 0, nextUpdateTime = NextMidnight(now) },
                piggyData = new PiggyData { diamond = 0, purchasedCount = 0, openTime = now, closeTime = NextMidnight(now) },
                slotMachData = new SlotMachData { nextUpdateTime = NextMidnight(now) },
            };
            // The gift packs on offer from the start (Class_rechargeoutletopen, GiftContent the
            // Class_rechargeoutlet pack): row 4 the novice pack, as the game reads it; a row of
            // Type 3 the energy pack, a sale box of that type for its Duration seconds.
            Class_rechargeoutletopen novice = tables.Find<Class_rechargeoutletopen>(o => o.OutletID == 4);
            if (novice != null)
            {
                p.Misc.ngpData = new NgpData { status = 1, packId = IntOf(novice.GiftContent), type = novice.Type, nextUpdateTime = NextMidnight(now) };
            }
            foreach (Class_rechargeoutletopen energy in tables.All<Class_rechargeoutletopen>().Where(o => o.Type == 3))
            {
                p.Mall.saleInfos.Add(new MallBoxInfo { tid = IntOf(energy.GiftContent), openTime = now, closeTime = now + energy.Duration, purchasedCount = 0, boxType = 3 });
            }
            return p;
        }

        public static ShopInfo NewShop(int chapter, Tables tables, int now)
        {
            string id = chapter.ToString(CultureInfo.InvariantCulture);
            Class_shopbuild first = tables.All<Class_shopbuild>().Where(b => b.ChapterId == id).OrderBy(b => b.Shoplevel).FirstOrDefault();
            ShopInfo shop = new ShopInfo { tid = chapter, level = first != null ? first.Shoplevel : 1, profitInfo = new ProfitInfo { takeProfitTime = now } };
            // The starting scene objects of the shop: those of its chapter's Class_gameinfo row.
            Class_gameinfo info = tables.Find<Class_gameinfo>(g => g.chapter_id == chapter);
            if (info != null)
            {
                shop.buildings.AddRange(Tables.ParseInts(info.scene_obj).Select(tid => new BuildingInfo { tid = tid, skinId = tid }));
            }
            return shop;
        }

        public void Give(int tid, int count)
        {
            if (count != 0)
            {
                Items[tid] = Count(tid) + count;
            }
        }

        /// <summary>
        /// "actionmax" plus the player level's ApMaxIncrease.
        /// </summary>
        public int HpMax(Tables tables)
        {
            int level = Base.level;
            Class_level row = tables.Find<Class_level>(l => l.Level == level);
            return (tables.Param("actionmax") ?? 0) + (row != null ? row.ApMaxIncrease : 0);
        }

        public static int IntOf(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        /// <summary>
        /// The next local midnight, when the daily counters (sign-in, ads, energy) start again.
        /// </summary>
        public static int NextMidnight(int now)
        {
            DateTime local = DateTimeOffset.FromUnixTimeSeconds(now).LocalDateTime;
            return (int)new DateTimeOffset(local.Date.AddDays(1)).ToUnixTimeSeconds();
        }

        public static int Midnight(int now)
        {
            DateTime local = DateTimeOffset.FromUnixTimeSeconds(now).LocalDateTime;
            return (int)new DateTimeOffset(local.Date).ToUnixTimeSeconds();
        }
    }
}
