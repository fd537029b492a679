// The server stand-in's answers on the RPC channel: one method per wrapper message of the game
// (LorroVo.Network.Proto.XxxMessage), each computing its response from the request, the player's
// state and the config tables, and collecting a LogEntry for every change it makes. A request that
// can't be met changes nothing and gets its ErrorCode; errorCode is always set and the request's
// ids are echoed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using LorroVo.Network.Proto;
using ProtoBuf;

namespace GameServer
{
    /// <summary>
    /// One connection: the account it logged in with.
    /// </summary>
    public class Session
    {
        public Account Account;

        /// <summary>
        /// The game's data is loaded (its GameInit answered), so changes may be pushed to it.
        /// </summary>
        public bool Inited;

        public Player Player
        {
            get { return Account == null ? null : Account.Player; }
        }
    }

    /// <summary>
    /// What one request works with: the player, the tables, the time, and the change log it fills.
    /// </summary>
    public class Ctx
    {
        public Session Session;
        public Player P;
        public Tables T;
        public Accounts Accounts;
        public int Now;
        public readonly List<LogEntry> Logs = new List<LogEntry>();

        public int Count(int tid)
        {
            return P.Count(tid);
        }

        /// <summary>
        /// ERROR_OK when the player holds every cost, else the error for the first one short.
        /// </summary>
        public ErrorCode CanPay(IEnumerable<ItemInfo> costs)
        {
            foreach (IGrouping<int, ItemInfo> cost in costs.Where(c => c.count > 0).GroupBy(c => c.tid))
            {
                if (Count(cost.Key) < cost.Sum(c => c.count))
                {
                    return Handlers.Short(cost.Key);
                }
            }
            return ErrorCode.ERROR_OK;
        }

        public void Pay(IEnumerable<ItemInfo> costs)
        {
            foreach (ItemInfo cost in costs.Where(c => c.count > 0))
            {
                SetCount(cost.tid, Count(cost.tid) - cost.count);
            }
        }

        /// <summary>
        /// Gives items; item 10 is the player's experience, as the level window lists it; item 5
        /// is unlimited HP for its Class_item Effect_Value2 hours each (as the game's bag counts
        /// it), from now or from the end of the time left.
        /// </summary>
        public void Give(IEnumerable<ItemInfo> items)
        {
            foreach (ItemInfo item in items.Where(i => i.count != 0))
            {
                if (item.tid == Handlers.ExpItemId)
                {
                    AddExp(item.count);
                }
                else if (item.tid == Handlers.InfinityHPItemId)
                {
                    Class_item row = T.Find<Class_item>(i => i.ID == "5");
                    int end = Math.Max(P.Base.infinityHPTime, Now) + (row == null ? 0 : row.Effect_Value2) * item.count * 3600;
                    P.Base.infinityHPTime = end;
                    Log(LogType.LT_InfinityHPTimeChanged, e => e.InfinityHPTimeChanged = new InfinityHPTimeChangedLog { infinityHPTime = end });
                }
                else
                {
                    SetCount(item.tid, Count(item.tid) + item.count);
                }
            }
        }

        public void SetCount(int tid, int count)
        {
            int max = P.HpMax(T);
            if (tid == Player.HpId && count < max && Count(tid) >= max)
            {
                // HP below its most starts recovering now.
                SetHpTime(Now);
            }
            P.Items[tid] = count;
            Log(LogType.LT_ItemChanged, e => e.ItemChanged = new ItemChangedLog { itemInfo = new ItemInfo { tid = tid, count = count } });
        }

        public void SetHpTime(int time)
        {
            P.Base.updateHPTime = time;
            Log(LogType.LT_UpdateHPTimeChanged, e => e.UpdateHPTimeChanged = new UpdateHPTimeChangedLog { updateHPTime = time });
        }

        /// <summary>
        /// Adds experience. Class_level's row of a level holds the step up from it: Exp needed,
        /// ApRecover HP restored, Reward given; the functions of Class_unlock open at the new level.
        /// </summary>
        public void AddExp(int exp)
        {
            PlayerBaseInfo b = P.Base;
            b.exp += exp;
            while (true)
            {
                int level = b.level;
                Class_level row = T.Find<Class_level>(l => l.Level == level);
                Class_level next = T.Find<Class_level>(l => l.Level == level + 1);
                if (row == null || next == null || row.Exp <= 0 || b.exp < row.Exp)
                {
                    break;
                }
                b.exp -= row.Exp;
                b.level = level + 1;
                if (row.ApRecover > 0)
                {
                    SetCount(Player.HpId, Count(Player.HpId) + row.ApRecover);
                }
                Give(Tables.Items(row.Reward));
            }
            Log(LogType.LT_ExpChanged, e => e.ExpChanged = new ExpChangedLog { exp = b.exp, level = b.level });
            UnlockFunctions(true);
        }

        /// <summary>
        /// The game functions (Class_unlock rows) whose unlocklevel the player has reached.
        /// </summary>
        public void UnlockFunctions(bool log)
        {
            foreach (Class_unlock row in T.All<Class_unlock>().Where(u => u.unlocklevel <= P.Base.level && !P.Functions.Contains(Player.IntOf(u.ID))))
            {
                int tid = Player.IntOf(row.ID);
                P.Functions.Add(tid);
                if (log)
                {
                    Log(LogType.LT_GameFunctionChanged, e => e.GameFunctionChanged = new GameFunctionChangedLog { tid = tid });
                }
            }
        }

        public void Log(LogType type, Action<LogEntry> fill)
        {
            LogEntry entry = new LogEntry { Type = type };
            fill(entry);
            Logs.Add(entry);
        }
    }

    public class Handlers
    {
        public const int ExpItemId = 10;
        public const int InfinityHPItemId = 5;
        public const int DailySlots = 3;
        public const int OrdersPerShop = 3;
        public const int OrderInterval = 300;
        public const int SevenDayOpenDays = 14;

        /// <summary>
        /// Seconds for one HP to come back. No table or code of the game sets a rate (Class_level's
        /// ApRecover is what a level up gives), so this is the stand-in's own: a point each half hour.
        /// </summary>
        public const int HpRecoverSeconds = 1800;

        private readonly Tables T;
        private readonly Accounts A;
        private readonly Dictionary<Type, MethodInfo> mHandlers = new Dictionary<Type, MethodInfo>();

        public Handlers(Tables tables, Accounts accounts)
        {
            T = tables;
            A = accounts;
            // A handler is a method (Ctx, XxxRequest) returning XxxResponse; it answers the wrapper
            // whose request field has that type.
            Dictionary<Type, MethodInfo> byRequest = new Dictionary<Type, MethodInfo>();
            foreach (MethodInfo method in typeof(Handlers).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                ParameterInfo[] ps = method.GetParameters();
                if (ps.Length == 2 && ps[0].ParameterType == typeof(Ctx) && typeof(IExtensible).IsAssignableFrom(method.ReturnType))
                {
                    byRequest[ps[1].ParameterType] = method;
                }
            }
            foreach (Type wrapper in WrapperTypes())
            {
                MethodInfo method;
                if (byRequest.TryGetValue(RequestProperty(wrapper).PropertyType, out method))
                {
                    mHandlers[wrapper] = method;
                }
            }
        }

        /// <summary>
        /// The game's wrapper messages: the Proto classes with a request and a response field.
        /// </summary>
        public static IEnumerable<Type> WrapperTypes()
        {
            return typeof(LogEntries).Assembly.GetTypes().Where(t => t.Namespace == "LorroVo.Network.Proto" && typeof(IExtensible).IsAssignableFrom(t)
                && RequestProperty(t) != null && ResponseProperty(t) != null);
        }

        private static PropertyInfo RequestProperty(Type wrapper)
        {
            PropertyInfo p = wrapper.GetProperty("request");
            return p != null && p.GetCustomAttribute<ProtoMemberAttribute>() != null ? p : null;
        }

        private static PropertyInfo ResponseProperty(Type wrapper)
        {
            PropertyInfo p = wrapper.GetProperty("response") ?? wrapper.GetProperty("reponse");
            return p != null && p.GetCustomAttribute<ProtoMemberAttribute>() != null ? p : null;
        }

        public bool Handles(Type wrapper)
        {
            return mHandlers.ContainsKey(wrapper);
        }

        /// <summary>
        /// Fills the wrapper's response and returns the changes made, in order.
        /// </summary>
        public List<LogEntry> Handle(Session session, IExtensible msg)
        {
            Type wrapper = msg.GetType();
            PropertyInfo requestProperty = RequestProperty(wrapper);
            PropertyInfo responseProperty = ResponseProperty(wrapper);
            object request = requestProperty.GetValue(msg) ?? Activator.CreateInstance(requestProperty.PropertyType);
            MethodInfo method;
            if (!mHandlers.TryGetValue(wrapper, out method))
            {
                responseProperty.SetValue(msg, Failure(responseProperty.PropertyType, ErrorCode.ERROR_INVALID_REQUEST));
                return new List<LogEntry>();
            }
            if (session.Player == null && !(msg is LoginMessage))
            {
                responseProperty.SetValue(msg, Failure(responseProperty.PropertyType, ErrorCode.ERROR_AUTHENTICATION_FAILED));
                return new List<LogEntry>();
            }
            Ctx ctx = new Ctx { Session = session, P = session.Player, T = T, Accounts = A, Now = Accounts.Now };
            try
            {
                if (session.Inited && !(msg is LoginMessage))
                {
                    RecoverHp(ctx);
                }
                responseProperty.SetValue(msg, method.Invoke(this, new[] { ctx, request }));
                return ctx.Logs;
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine("GameServer: " + wrapper.Name + " failed: " + e.InnerException);
                responseProperty.SetValue(msg, Failure(responseProperty.PropertyType, ErrorCode.ERROR_INTERNAL_SERVER_ERROR));
                return new List<LogEntry>();
            }
        }

        /// <summary>
        /// What time alone changes for the player of a loaded game (the HP recovered), to push.
        /// </summary>
        public List<LogEntry> Tick(Session session)
        {
            Ctx ctx = new Ctx { Session = session, P = session.Player, T = T, Accounts = A, Now = Accounts.Now };
            if (ctx.P != null && session.Inited)
            {
                RecoverHp(ctx);
            }
            return ctx.Logs;
        }

        /// <summary>
        /// HP below its most ("actionmax" and the level's ApMaxIncrease) gets a point back every
        /// HpRecoverSeconds since updateHPTime, up to that most.
        /// </summary>
        private static void RecoverHp(Ctx c)
        {
            int due = (c.Now - c.P.Base.updateHPTime) / HpRecoverSeconds;
            int hp = c.Count(Player.HpId), max = c.P.HpMax(c.T);
            if (due > 0 && hp < max)
            {
                c.SetHpTime(c.P.Base.updateHPTime + due * HpRecoverSeconds);
                c.SetCount(Player.HpId, Math.Min(max, hp + due));
            }
        }

        private static object Failure(Type responseType, ErrorCode code)
        {
            object response = Activator.CreateInstance(responseType);
            PropertyInfo errorCode = responseType.GetProperty("errorCode");
            if (errorCode != null && errorCode.PropertyType == typeof(ErrorCode))
            {
                errorCode.SetValue(response, code);
            }
            else if (responseType.GetProperty("err") != null)
            {
                responseType.GetProperty("err").SetValue(response, code.ToString());
            }
            return response;
        }

        /// <summary>
        /// The error for not holding enough of an item, as the game names them.
        /// </summary>
        public static ErrorCode Short(int tid)
        {
            switch (tid)
            {
                case Player.GoldId:
                    return ErrorCode.ERROR_MONEY_NOT_ENOUGH;
                case Player.DiamondId:
                    return ErrorCode.ERROR_DIAMOND_NOT_ENOUGH;
                case Player.HpId:
                    return ErrorCode.ERROR_HP_NOT_ENOUGH;
                default:
                    return ErrorCode.ERROR_ITEM_NOT_ENOUGH;
            }
        }

        private static string Str(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private static List<ItemInfo> Copy(IEnumerable<ItemInfo> items)
        {
            return items == null ? new List<ItemInfo>() : items.Select(i => new ItemInfo { tid = i.tid, count = i.count }).ToList();
        }

        private static void AddAll<TItem>(List<TItem> target, IEnumerable<TItem> items)
        {
            if (items != null)
            {
                target.AddRange(items);
            }
        }

        /// <summary>
        /// The day's counters start again once their reset time has passed: sign-in, ads, energy
        /// slots, the mall's random goods, daily quests.
        /// </summary>
        private void DailyReset(Ctx c, bool log = true)
        {
            Player p = c.P;
            if (c.Now >= p.Sign.nextUpdateTime)
            {
                DateTime last = DateTimeOffset.FromUnixTimeSeconds(p.Sign.nextUpdateTime - 1).LocalDateTime;
                DateTime now = DateTimeOffset.FromUnixTimeSeconds(c.Now).LocalDateTime;
                p.Sign.freeSignCount = 0;
                p.Sign.paySignCount = 0;
                if (last.Month != now.Month || last.Year != now.Year)
                {
                    p.Sign.monthlyFreeSignCount = 0;
                }
                p.Sign.nextUpdateTime = Player.NextMidnight(c.Now);
            }
            if (c.Now >= p.Ad.nextUpdateTime)
            {
                p.Ad.mainAdWatchCount = 0;
                p.Ad.levelAdWatchCount = 0;
                p.Ad.signAdWatchCount = 0;
                p.Ad.nextUpdateTime = Player.NextMidnight(c.Now);
            }
            if (c.Now >= p.Energy.nextUpdateTime)
            {
                p.Energy = NewEnergy(c.Now);
            }
            if (c.Now >= p.Mall.nextUpdateTime)
            {
                p.Mall = NewMall(c, p.Mall);
            }
            FillDailyQuests(c, log);
        }
    
        // ---- login, init, key/values, time ----

        private LoginResponse Login(Ctx c, LoginRequest r)
        {
            LoginResponse resp = new LoginResponse { account = r.account ?? "", token = r.token ?? "" };
            Account account;
            resp.errorCode = A.CheckToken(r.account, r.token, out account);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Session.Account = account;
            c.Session.Inited = false;
            resp.uid = account.Player.Base.uid;
            resp.currentTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            resp.newFlag = account.Player.NewFlag;
            return resp;
        }

        private GameInitResponse GameInit(Ctx c, GameInitRequest r)
        {
            Player p = c.P;
            // The reply carries the HP recovered meanwhile; changes are pushed from now on.
            RecoverHp(c);
            c.Logs.Clear();
            c.Session.Inited = true;
            DailyReset(c, false);
            c.UnlockFunctions(false);
            GameInitResponse resp = new GameInitResponse { errorCode = ErrorCode.ERROR_OK, baseInfo = p.Base };
            resp.itemData.AddRange(p.Items.Select(i => new ItemInfo { tid = i.Key, count = i.Value }));
            resp.toolData.AddRange(p.Tools.Values);
            resp.chapterData.AddRange(p.Chapters.Values);
            resp.levelData.AddRange(p.Levels.Values);
            resp.shopData.AddRange(p.Shops.Values);
            resp.dailyQuestData = p.Daily;
            resp.achievementData.AddRange(p.Achievements);
            resp.functionData.AddRange(p.Functions);
            resp.sdgData = p.SevenDay;
            resp.signData = p.Sign;
            resp.mailData.AddRange(p.Mails);
            resp.orderData = p.Orders;
            resp.guideData = p.Guide;
            resp.illusData = p.Illus;
            resp.adData = p.Ad;
            resp.activityData = new ActivityData { energyData = p.Energy };
            resp.mallData = p.Mall;
            resp.miscData = p.Misc;
            resp.clothData = p.Cloth;
            // The player is new until its first game init.
            p.NewFlag = false;
            return resp;
        }

        private GameFocusResponse GameFocus(Ctx c, GameFocusRequest r)
        {
            return new GameFocusResponse { errorCode = ErrorCode.ERROR_OK, currentTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
        }

        private LogoutResponse Logout(Ctx c, LogoutRequest r)
        {
            c.Session.Account = null;
            c.Session.Inited = false;
            return new LogoutResponse { errorCode = ErrorCode.ERROR_OK };
        }

        private GetKVResponse GetKV(Ctx c, GetKVRequest r)
        {
            GetKVResponse resp = new GetKVResponse { errorCode = ErrorCode.ERROR_OK };
            resp.data.AddRange(c.P.KeyValues.Select(kv => new KV { key = kv.Key, value = kv.Value }));
            return resp;
        }

        private SetKVResponse SetKV(Ctx c, SetKVRequest r)
        {
            SetKVResponse resp = new SetKVResponse { errorCode = ErrorCode.ERROR_OK };
            resp.kvs.AddRange(r.kvs.Select(kv => new KV { key = kv.key, value = kv.value }));
            if (r.kvs.Count == 0 || r.kvs.Any(kv => string.IsNullOrEmpty(kv.key) || kv.value == null))
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_REQUEST;
                return resp;
            }
            foreach (KV kv in r.kvs)
            {
                c.P.KeyValues[kv.key] = kv.value;
            }
            return resp;
        }

        /// <summary>
        /// The GM commands of the game's settings panel: AddItem id count, AddExp n, SkipLevel and
        /// SkipLevels chapter pos, AchvDone, SpawnOrder.
        /// </summary>
        private GMCommandResponse GMCommand(Ctx c, GMCommandRequest r)
        {
            List<int> args = r.args.Select(a => Player.IntOf(a)).ToList();
            switch (r.cmd)
            {
                case "AddItem":
                    if (args.Count < 2 || args[0] == 0)
                    {
                        return new GMCommandResponse { err = "AddItem itemId count" };
                    }
                    if (c.Count(args[0]) + args[1] < 0)
                    {
                        return new GMCommandResponse { err = ErrorCode.ERROR_ITEM_NOT_ENOUGH.ToString() };
                    }
                    c.Give(new[] { new ItemInfo { tid = args[0], count = args[1] } });
                    break;
                case "AddExp":
                    if (args.Count < 1 || args[0] <= 0)
                    {
                        return new GMCommandResponse { err = "AddExp exp" };
                    }
                    c.AddExp(args[0]);
                    break;
                case "SkipLevel":
                case "SkipLevels":
                    {
                        if (args.Count < 2 || !c.P.Chapters.ContainsKey(args[0]))
                        {
                            return new GMCommandResponse { err = ErrorCode.ERROR_CHAPTER_LOCKED.ToString() };
                        }
                        int from = r.cmd == "SkipLevels" ? 1 : args[1];
                        for (int pos = from; pos <= args[1]; pos++)
                        {
                            string tid = args[0] + "_0_" + pos;
                            List<int> tasks = SlotTasks(args[0], pos);
                            GameLevelInfo info = LevelInfo(c.P, tid);
                            info.status = Math.Max(info.status, Math.Max(1, tasks.Count));
                            info.count += 1;
                            foreach (int task in tasks)
                            {
                                c.P.WonTasks.Add(task);
                            }
                            c.Log(LogType.LT_GameLevelChanged, e => e.GameLevelChanged = new GameLevelChangedLog { tid = info.tid, count = info.count, status = info.status });
                        }
                        break;
                    }
                case "AchvDone":
                    foreach (AchievementInfo a in c.P.Achievements.Where(a => a.status == 0))
                    {
                        a.status = 1;
                        AchievementInfo done = a;
                        c.Log(LogType.LT_AchievementChanged, e => e.AchievementChanged = new AchievementChangedLog { tid = done.tid, progress = done.progress, status = done.status });
                    }
                    foreach (SevenDayQuestInfo q in c.P.SevenDay.questInfos.Where(q => q.status == 0))
                    {
                        q.status = 1;
                        SevenDayQuestInfo done = q;
                        c.Log(LogType.LT_SevenDayQuestChanged, e => e.SevenDayQuestChanged = new SevenDayQuestChangedLog { tid = done.tid, progress = done.progress, status = done.status });
                    }
                    foreach (DailyQuestSlotInfo slot in c.P.Daily.slotInfos.Where(s => s.status == 1 && s.questInfo != null && s.questInfo.status == 0))
                    {
                        slot.questInfo.status = 1;
                        slot.questInfo.progress = slot.questInfo.condition.param1;
                        DailyQuestSlotInfo done = slot;
                        c.Log(LogType.LT_DailyQuestInfoChanged, e => e.DailyQuestInfoChanged = new DailyQuestInfoChangedLog { slotId = done.slotId, progress = done.questInfo.progress, status = done.questInfo.status });
                    }
                    break;
                case "SpawnOrder":
                    c.P.Orders.nextGenerateTime = c.Now;
                    if (!GenerateOrders(c))
                    {
                        return new GMCommandResponse { err = ErrorCode.ERROR_INVALID_ORDER_ID.ToString() };
                    }
                    break;
                default:
                    return new GMCommandResponse { err = "unknown GM command " + r.cmd };
            }
            return new GMCommandResponse { err = "" };
        }

        // ---- kitchen levels ----

        private static bool ParseLevel(string levelId, out int chapter, out int type, out int pos)
        {
            chapter = type = pos = 0;
            string[] parts = (levelId ?? "").Split('_');
            return parts.Length >= 3 && int.TryParse(parts[0], out chapter) && int.TryParse(parts[1], out type) && int.TryParse(parts[2], out pos);
        }

        private Class_chapter Chapter(int chapter)
        {
            string id = Str(chapter);
            return T.Find<Class_chapter>(ch => ch.ID == id);
        }

        /// <summary>
        /// The tasks of a main-line slot (1-based): Class_chapter.Taskid names Class_chaptertask
        /// rows, each a '|' list of task ids, as the dungeon map reads them.
        /// </summary>
        private List<int> SlotTasks(int chapter, int pos)
        {
            Class_chapter row = Chapter(chapter);
            string[] slots = row == null || string.IsNullOrEmpty(row.Taskid) ? new string[0] : row.Taskid.Split('|');
            if (pos < 1 || pos > slots.Length)
            {
                return new List<int>();
            }
            Class_chaptertask task = T.Find<Class_chaptertask>(t => t.chaptertaskID == slots[pos - 1]);
            return task == null ? new List<int>() : Tables.ParseInts(task.taskID);
        }

        private static GameLevelInfo LevelInfo(Player p, string tid)
        {
            GameLevelInfo info;
            if (!p.Levels.TryGetValue(tid, out info))
            {
                info = new GameLevelInfo { tid = tid, count = 0, status = 0, giftStatus = 0 };
                p.Levels[tid] = info;
            }
            return info;
        }

        private ErrorCode CheckLevel(Ctx c, string levelId, int taskId, out Class_task task)
        {
            string id = Str(taskId);
            task = T.Find<Class_task>(t => t.ID == id);
            int chapter, type, pos;
            if (task == null || !ParseLevel(levelId, out chapter, out type, out pos))
            {
                return ErrorCode.ERROR_INVALID_LEVEL_ID;
            }
            return c.P.Chapters.ContainsKey(chapter) ? ErrorCode.ERROR_OK : ErrorCode.ERROR_LEVEL_LOCKED;
        }

        /// <summary>
        /// Starting a level costs the task's ApReduce in HP (none while unlimited energy lasts) and
        /// the power-ups picked for it.
        /// </summary>
        private GameLevelPlayResponse GameLevelPlay(Ctx c, GameLevelPlayRequest r)
        {
            GameLevelPlayResponse resp = new GameLevelPlayResponse { levelId = r.levelId ?? "", taskId = r.taskId };
            resp.selectedItems.AddRange(Copy(r.selectedItems));
            Class_task task;
            resp.errorCode = CheckLevel(c, r.levelId, r.taskId, out task);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            List<ItemInfo> costs = Copy(r.selectedItems);
            if (c.P.Base.infinityHPTime <= c.Now && task.ApReduce > 0)
            {
                costs.Add(new ItemInfo { tid = Player.HpId, count = task.ApReduce });
            }
            resp.errorCode = c.CanPay(costs);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Pay(costs);
            return resp;
        }

        private GameLevelUseItemResponse GameLevelUseItem(Ctx c, GameLevelUseItemRequest r)
        {
            GameLevelUseItemResponse resp = new GameLevelUseItemResponse { levelId = r.levelId ?? "", taskId = r.taskId };
            resp.usedItems.AddRange(Copy(r.usedItems));
            Class_task task;
            resp.errorCode = CheckLevel(c, r.levelId, r.taskId, out task);
            if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                resp.errorCode = c.CanPay(r.usedItems);
            }
            if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                c.Pay(r.usedItems);
            }
            return resp;
        }

        /// <summary>
        /// The end of a level: won when the stat reaches the task's goal (Level_type 1 income, 2
        /// liked, 3 foods, 4 best combo, as the kitchen counts it). A win gives the income in gold,
        /// Level_Exp, Drop2 and, the first time the task is won, Drop1; it moves the slot on.
        /// </summary>
        private GameLevelEndResponse GameLevelEnd(Ctx c, GameLevelEndRequest r)
        {
            GameLevelStatInfo stat = r.stat ?? new GameLevelStatInfo();
            GameLevelEndResponse resp = new GameLevelEndResponse { levelId = r.levelId ?? "", taskId = r.taskId, stat = stat };
            resp.usedItems.AddRange(Copy(r.usedItems));
            Class_task task;
            resp.errorCode = CheckLevel(c, r.levelId, r.taskId, out task);
            resp.result = new GameLevelResultInfo { isWin = false };
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            bool win;
            switch (task.Level_type)
            {
                case 1: win = stat.totalIncome >= task.Level_goal; break;
                case 2: win = stat.totalLikeCount >= task.Level_goal; break;
                case 3: win = stat.totalFoodServed >= task.Level_goal; break;
                case 4: win = stat.maxComboCount >= task.Level_goal; break;
                default: win = true; break;
            }
            resp.result.isWin = win;
            if (!win)
            {
                OfferLevelPack(c);
                return resp;
            }
            List<ItemInfo> rewards = Tables.ParseItems(task.Drop2);
            if (!c.P.WonTasks.Contains(r.taskId))
            {
                rewards.InsertRange(0, Tables.ParseItems(task.Drop1));
            }
            resp.result.rewards.AddRange(Copy(rewards));
            c.P.WonTasks.Add(r.taskId);
            c.P.LastWinIncome = Math.Max(0, stat.totalIncome);
            if (stat.totalIncome > 0)
            {
                c.Give(new[] { new ItemInfo { tid = Player.GoldId, count = stat.totalIncome } });
            }
            c.Give(rewards);
            if (task.Level_Exp > 0)
            {
                c.AddExp(task.Level_Exp);
            }
            int chapter, type, pos;
            ParseLevel(r.levelId, out chapter, out type, out pos);
            GameLevelInfo info = LevelInfo(c.P, chapter + "_" + type + "_" + pos);
            info.count += 1;
            if (type == 0)
            {
                // A main-line slot's status counts the tasks of its list won in order.
                List<int> tasks = SlotTasks(chapter, pos);
                if (info.status < tasks.Count && tasks[info.status] == r.taskId)
                {
                    info.status += 1;
                }
                else if (tasks.Count == 0)
                {
                    info.status = Math.Max(info.status, 1);
                }
            }
            else
            {
                info.status = Math.Max(info.status, 1);
            }
            c.Log(LogType.LT_GameLevelChanged, e => e.GameLevelChanged = new GameLevelChangedLog { tid = info.tid, count = info.count, status = info.status });
            IllusFromStat(c, stat);
            QuestProgress(c, 1, 1);
            QuestProgress(c, 2, stat.totalFoodServed);
            return resp;
        }

        /// <summary>
        /// A lost level offers the level pack (the Class_rechargeoutletopen row of Type 2, its
        /// GiftContent the Class_rechargeoutlet pack) for its Duration, once.
        /// </summary>
        private void OfferLevelPack(Ctx c)
        {
            Class_rechargeoutletopen row = T.All<Class_rechargeoutletopen>().FirstOrDefault(o => o.Type == 2);
            if (row == null || c.P.Mall.saleInfos.Any(b => b.tid == Player.IntOf(row.GiftContent)))
            {
                return;
            }
            MallBoxInfo box = new MallBoxInfo { tid = Player.IntOf(row.GiftContent), openTime = c.Now, closeTime = c.Now + row.Duration, purchasedCount = 0, boxType = 2 };
            c.P.Mall.saleInfos.Add(box);
            c.Log(LogType.LT_MallSaleInfoChanged, e => e.MallSaleInfoChanged = new MallSaleInfoChangedLog { boxInfo = box, isLvPack = true });
        }

        /// <summary>
        /// The handbook keeps the customers served and the foods made.
        /// </summary>
        private static void IllusFromStat(Ctx c, GameLevelStatInfo stat)
        {
            foreach (CustomerStatInfo served in stat.customerServed.Where(s => s.count > 0))
            {
                CustomerInfo info = c.P.Illus.customerInfos.FirstOrDefault(i => i.tid == served.tid);
                if (info == null)
                {
                    info = new CustomerInfo { tid = served.tid, servedCount = 0 };
                    c.P.Illus.customerInfos.Add(info);
                }
                info.servedCount += served.count;
                c.Log(LogType.LT_IllusCustomerChanged, e => e.IllusCustomerChanged = new IllusCustomerChangedLog { tid = info.tid, servedCount = info.servedCount });
            }
            foreach (FoodStatInfo food in stat.foodServed.Where(f => f.count > 0 && !c.P.Illus.foodInfos.Contains(f.tid)))
            {
                c.P.Illus.foodInfos.Add(food.tid);
                c.Log(LogType.LT_IllusFoodChanged, e => e.IllusFoodChanged = new IllusFoodChangedLog { tid = food.tid });
            }
        }

        /// <summary>
        /// Leaving a level early: the HP and power-ups were spent when it started and as they were
        /// used, so nothing more changes.
        /// </summary>
        private GameLevelQuitResponse GameLevelQuit(Ctx c, GameLevelQuitRequest r)
        {
            GameLevelQuitResponse resp = new GameLevelQuitResponse { levelId = r.levelId ?? "", taskId = r.taskId };
            resp.usedItems.AddRange(Copy(r.usedItems));
            Class_task task;
            resp.errorCode = CheckLevel(c, r.levelId, r.taskId, out task);
            return resp;
        }

        /// <summary>
        /// A slot's gift: the task's CollectionGet (a Class_gift bundle above 10000), once the task
        /// of that slot is won; a chapter chest's the same way.
        /// </summary>
        private TakeLevelGiftResponse TakeLevelGift(Ctx c, TakeLevelGiftRequest r)
        {
            TakeLevelGiftResponse resp = new TakeLevelGiftResponse { levelId = r.levelId ?? "", taskId = r.taskId, giftStatus = 0 };
            int chapter = 0, type = 0, pos = 0;
            string id = Str(r.taskId);
            Class_task task = T.Find<Class_task>(t => t.ID == id);
            Class_chapter chest = Chapter(c.P.Base.chapterId);
            int index = chest == null || !string.IsNullOrEmpty(r.levelId) ? -1 : Tables.ParseInts(chest.Gift).IndexOf(r.taskId);
            if (task == null || (index < 0 && !ParseLevel(r.levelId, out chapter, out type, out pos)))
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_LEVEL_ID;
                return resp;
            }
            // A chapter chest (no level named): one of the chapter's Gift tasks, open once the
            // player holds its Level count of the chapter's Collection item.
            string tid = index >= 0 ? "chapter_" + chest.ID : chapter + "_" + type + "_" + pos;
            bool won = index >= 0 ? c.P.Count(Player.IntOf(chest.Collection)) >= Tables.ParseInts(chest.Level)[index] : c.P.WonTasks.Contains(r.taskId);
            HashSet<int> taken;
            if (!c.P.TakenLevelGifts.TryGetValue(tid, out taken))
            {
                taken = new HashSet<int>();
            }
            resp.giftStatus = taken.Count;
            List<ItemInfo> gift = task.CollectionGet == null ? new List<ItemInfo>() : T.Gift(task.CollectionGet.Key, task.CollectionGet.Value);
            if (gift == null || gift.Count == 0)
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_NO_GIFT;
            }
            else if (taken.Contains(r.taskId))
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_GIFT_TAKEN;
            }
            else if (!won)
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_GIFT_LOCKED;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
                taken.Add(r.taskId);
                c.P.TakenLevelGifts[tid] = taken;
                if (index < 0)
                {
                    LevelInfo(c.P, tid).giftStatus = taken.Count;
                }
                resp.giftStatus = taken.Count;
                c.Give(gift);
            }
            return resp;
        }

        // ---- chapters and the map ----

        private ChapterUnlockResponse ChapterUnlock(Ctx c, ChapterUnlockRequest r)
        {
            ChapterUnlockResponse resp = new ChapterUnlockResponse { chapterId = r.chapterId };
            Class_chapter row = Chapter(r.chapterId);
            List<ItemInfo> costs = row == null ? null : Tables.ParseItems(row.Unlockcost);
            if (row == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_CHAPTER_ID;
            }
            else if (c.P.Chapters.ContainsKey(r.chapterId))
            {
                resp.errorCode = ErrorCode.ERROR_CHAPTER_UNLOCKED;
            }
            else if (c.P.Base.level < row.Unlocklevel)
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_LIMIT;
            }
            else if (!LevelFinished(c.P, row.UnlockFrontLevel))
            {
                resp.errorCode = ErrorCode.ERROR_CHAPTER_LOCKED;
            }
            else
            {
                resp.errorCode = c.CanPay(costs);
            }
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Pay(costs);
            ChapterInfo chapter = new ChapterInfo { tid = r.chapterId, unlockedPhase = { 1 } };
            c.P.Chapters[r.chapterId] = chapter;
            LogChapter(c, chapter);
            if (!c.P.Shops.ContainsKey(r.chapterId))
            {
                ShopInfo shop = Player.NewShop(r.chapterId, T, c.Now);
                c.P.Shops[r.chapterId] = shop;
                c.Log(LogType.LT_ShopChanged, e => e.ShopChanged = new ShopChangedLog { shopInfo = shop });
            }
            return resp;
        }

        /// <summary>
        /// A prerequisite written "chapter_type_pos_flag" as the map checks it; empty or "0" is none.
        /// </summary>
        private static bool LevelFinished(Player p, string level)
        {
            if (string.IsNullOrEmpty(level) || level == "0")
            {
                return true;
            }
            string[] parts = level.Split('_');
            if (parts.Length < 4)
            {
                return false;
            }
            GameLevelInfo info;
            if (!p.Levels.TryGetValue(parts[0] + "_" + parts[1] + "_" + parts[2], out info))
            {
                return false;
            }
            return parts[1] != "0" ? info.status != 0 : parts[3] != "1" || info.status > 0;
        }

        private static void LogChapter(Ctx c, ChapterInfo chapter)
        {
            c.Log(LogType.LT_ChapterChanged, e =>
            {
                e.ChapterChanged = new ChapterChangedLog { tid = chapter.tid };
                e.ChapterChanged.unlockedPhase.AddRange(chapter.unlockedPhase);
                e.ChapterChanged.unlockedSide.AddRange(chapter.unlockedSide);
                e.ChapterChanged.unlockedCounter.AddRange(chapter.unlockedCounter);
            });
        }

        private ChapterSelectResponse ChapterSelect(Ctx c, ChapterSelectRequest r)
        {
            ChapterSelectResponse resp = new ChapterSelectResponse { chapterId = r.chapterId };
            Class_chapter row;
            ChapterInfo chapter;
            resp.errorCode = OwnedChapter(c, r.chapterId, out row, out chapter);
            if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                c.P.Base.chapterId = r.chapterId;
            }
            return resp;
        }

        /// <summary>
        /// The chapter's row and the player's chapter, or the error that stops a request on it
        /// (an unknown chapter, one not unlocked).
        /// </summary>
        private ErrorCode OwnedChapter(Ctx c, int id, out Class_chapter row, out ChapterInfo chapter)
        {
            row = Chapter(id);
            chapter = null;
            if (row == null)
            {
                return ErrorCode.ERROR_INVALID_CHAPTER_ID;
            }
            return c.P.Chapters.TryGetValue(id, out chapter) ? ErrorCode.ERROR_OK : ErrorCode.ERROR_CHAPTER_LOCKED;
        }

        /// <summary>
        /// The next stage of a chapter opens once the player holds the chapter's Stageunlockitem
        /// up to the stage's Stageunlockcollection count; it gives the stage's StageReward gift.
        /// </summary>
        private GameLevelPhaseUnlockResponse GameLevelPhaseUnlock(Ctx c, GameLevelPhaseUnlockRequest r)
        {
            GameLevelPhaseUnlockResponse resp = new GameLevelPhaseUnlockResponse { chapterId = r.chapterId, phaseId = r.phaseId, giftId = 0 };
            Class_chapter row;
            ChapterInfo chapter;
            resp.errorCode = OwnedChapter(c, r.chapterId, out row, out chapter);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            List<int> needs = Tables.ParseInts(row.Stageunlockcollection);
            int current = chapter.unlockedPhase.Count == 0 ? 0 : chapter.unlockedPhase.Max();
            if (r.phaseId < 1 || r.phaseId > Tables.ParseInts(row.Taskstage).Count)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_LEVEL_PHASE;
            }
            else if (chapter.unlockedPhase.Contains(r.phaseId))
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_PAHSE_UNLOCKED;
            }
            else if (r.phaseId != current + 1)
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_PHASE_LOCKED;
            }
            else if (r.phaseId - 1 < needs.Count && c.Count(Player.IntOf(row.Stageunlockitem)) < needs[r.phaseId - 1])
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_PHASE_LOCKED;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
            }
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            chapter.unlockedPhase.Add(r.phaseId);
            LogChapter(c, chapter);
            List<int> gifts = Tables.ParseInts(row.StageReward);
            if (r.phaseId - 1 < gifts.Count && gifts[r.phaseId - 1] != 0)
            {
                List<ItemInfo> gift = T.Gift(gifts[r.phaseId - 1], 1);
                if (gift != null)
                {
                    resp.giftId = gifts[r.phaseId - 1];
                    c.Give(gift);
                }
            }
            return resp;
        }

        /// <summary>
        /// A side line (1-based) opens once the chapter's Collection item reaches its Sidetaskunlock
        /// count.
        /// </summary>
        private GameLevelSideUnlockResponse GameLevelSideUnlock(Ctx c, GameLevelSideUnlockRequest r)
        {
            GameLevelSideUnlockResponse resp = new GameLevelSideUnlockResponse { chapterId = r.chapterId, sideId = r.sideId };
            Class_chapter row;
            ChapterInfo chapter;
            resp.errorCode = OwnedChapter(c, r.chapterId, out row, out chapter);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            string[] sides = { row.Sidetask1, row.Sidetask2, row.Sidetask3, row.Sidetask4 };
            List<int> needs = Tables.ParseInts(row.Sidetaskunlock);
            if (r.sideId < 1 || r.sideId > 4 || string.IsNullOrEmpty(sides[r.sideId - 1]))
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_LEVEL_SIDE;
            }
            else if (chapter.unlockedSide.Contains(r.sideId))
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_SIDE_UNLOCKED;
            }
            else if (r.sideId - 1 < needs.Count && c.Count(Player.IntOf(row.Collection)) < needs[r.sideId - 1])
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_SIDE_LOCKED;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
                chapter.unlockedSide.Add(r.sideId);
                LogChapter(c, chapter);
            }
            return resp;
        }

        /// <summary>
        /// An upgrade counter named in the chapter's UnlockRestaurant opens once the player holds
        /// Stageunlockitem up to the matching Stageunlockcollection count.
        /// </summary>
        private GameLevelCounterUnlockResponse GameLevelCounterUnlock(Ctx c, GameLevelCounterUnlockRequest r)
        {
            GameLevelCounterUnlockResponse resp = new GameLevelCounterUnlockResponse { chapterId = r.chapterId, counterId = r.counterId };
            Class_chapter row;
            ChapterInfo chapter;
            resp.errorCode = OwnedChapter(c, r.chapterId, out row, out chapter);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            List<int> counters = Tables.ParseInts(row.UnlockRestaurant);
            List<int> needs = Tables.ParseInts(row.Stageunlockcollection);
            int index = r.counterId == 0 ? -1 : counters.IndexOf(r.counterId);
            if (index < 0)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_LEVEL_COUNTER;
            }
            else if (chapter.unlockedCounter.Contains(r.counterId))
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_COUNTER_UNLOCKED;
            }
            else if (index < needs.Count && c.Count(Player.IntOf(row.Stageunlockitem)) < needs[index])
            {
                resp.errorCode = ErrorCode.ERROR_LEVEL_COUNTER_LOCKED;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
                chapter.unlockedCounter.Add(r.counterId);
                LogChapter(c, chapter);
            }
            return resp;
        }

        /// <summary>
        /// A special guest of the chapter (Customersid) is shown from now on.
        /// </summary>
        private GameLevelCustomerUnlockResponse GameLevelCustomerUnlock(Ctx c, GameLevelCustomerUnlockRequest r)
        {
            GameLevelCustomerUnlockResponse resp = new GameLevelCustomerUnlockResponse { chapterId = r.chapterId, customerId = r.customerId };
            Class_chapter row;
            ChapterInfo chapter;
            resp.errorCode = OwnedChapter(c, r.chapterId, out row, out chapter);
            if (resp.errorCode == ErrorCode.ERROR_OK && T.Find<Class_guest>(g => g.ID == Str(r.customerId)) == null && T.Find<Class_shopguest>(g => g.ID == Str(r.customerId)) == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_REQUEST;
            }
            else if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                if (!chapter.unlockedCustomer.Contains(r.customerId))
                {
                    chapter.unlockedCustomer.Add(r.customerId);
                }
            }
            return resp;
        }

        // ---- kitchen tools ----

        /// <summary>
        /// The upgrade panel's rows of a tool (ToolsType = the tool id).
        /// </summary>
        private List<Class_tools> ToolRows(int toolId)
        {
            string type = Str(toolId);
            List<Class_tools> rows = T.All<Class_tools>().Where(t => t.ToolsType != null && t.ToolsType.Trim() == type).ToList();
            List<Class_tools> shown = rows.Where(t => t.ShowinUpgradePanel == 1).ToList();
            return shown.Count > 0 ? shown : rows;
        }

        private int ToolLevel(Player p, int toolId, List<Class_tools> rows)
        {
            KitchenToolInfo info;
            return p.Tools.TryGetValue(toolId, out info) ? info.level : rows.Min(t => t.ToolsLv);
        }

        /// <summary>
        /// One level up, paid with the current level's CostMoney, up to MaxLevel.
        /// </summary>
        private KitchenToolUpgradeResponse KitchenToolUpgrade(Ctx c, KitchenToolUpgradeRequest r)
        {
            KitchenToolUpgradeResponse resp = new KitchenToolUpgradeResponse { toolId = r.toolId, level = 0 };
            List<Class_tools> rows = ToolRows(r.toolId);
            if (rows.Count == 0)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_TOOL_ID;
                return resp;
            }
            int level = ToolLevel(c.P, r.toolId, rows);
            resp.level = level;
            Class_tools row = rows.FirstOrDefault(t => t.ToolsLv == level);
            Class_tools next = rows.FirstOrDefault(t => t.ToolsLv == level + 1);
            List<ItemInfo> costs = row == null ? null : GoldMadeUp(c, Tables.Items(row.CostMoney));
            if (row == null || next == null || level >= row.MaxLevel)
            {
                resp.errorCode = ErrorCode.ERROR_MAX_TOOL_LEVEL_REACHED;
            }
            else if (row.ChapterId > 0 && !c.P.Chapters.ContainsKey(row.ChapterId))
            {
                resp.errorCode = ErrorCode.ERROR_TOOL_LOCKED;
            }
            else
            {
                resp.errorCode = c.CanPay(costs);
            }
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Pay(costs);
            KitchenToolInfo info = new KitchenToolInfo { tid = r.toolId, level = level + 1 };
            c.P.Tools[r.toolId] = info;
            resp.level = info.level;
            c.Log(LogType.LT_ToolChanged, e => e.ToolChanged = new ToolChangedLog { toolInfo = new KitchenToolInfo { tid = info.tid, level = info.level } });
            return resp;
        }

        /// <summary>
        /// Gold short of a cost is made up in diamonds at the Class_exchange rate of the shortfall's
        /// range, rounded up, as the game's coin box prices it before it asks again.
        /// </summary>
        private List<ItemInfo> GoldMadeUp(Ctx c, List<ItemInfo> costs)
        {
            int owned = c.Count(1), shortfall = costs.Where(i => i.tid == 1).Sum(i => i.count) - owned;
            Class_exchange rate = shortfall <= 0 ? null : T.Find<Class_exchange>(e => e.OriginalItemId == "1" && e.ExchangeItemId == "2"
                && int.Parse(e.MinRange) <= shortfall && int.Parse(e.MaxRange) >= shortfall);
            if (rate == null)
            {
                return costs;
            }
            List<ItemInfo> paid = costs.Where(i => i.tid != 1).ToList();
            paid.Add(new ItemInfo { tid = 1, count = owned });
            paid.Add(new ItemInfo { tid = 2, count = (int)Math.Ceiling((float)(shortfall * float.Parse(rate.ExchangeRate, CultureInfo.InvariantCulture))) });
            return paid;
        }

        /// <summary>
        /// New tools shown to the player (the ribbon cut); they start at their first level.
        /// </summary>
        private KitchenToolCutRibbonResponse KitchenToolCutRibbon(Ctx c, KitchenToolCutRibbonRequest r)
        {
            KitchenToolCutRibbonResponse resp = new KitchenToolCutRibbonResponse { type = r.type, errorCode = ErrorCode.ERROR_OK };
            resp.toolList.AddRange(r.toolList);
            if (r.toolList.Any(id => ToolRows(id).Count == 0))
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_TOOL_ID;
                return resp;
            }
            foreach (int id in r.toolList.Where(id => !c.P.UnlockedTools.Contains(id)).Distinct().ToList())
            {
                c.P.UnlockedTools.Add(id);
                KitchenToolInfo info;
                if (!c.P.Tools.TryGetValue(id, out info))
                {
                    info = new KitchenToolInfo { tid = id, level = ToolLevel(c.P, id, ToolRows(id)) };
                    c.P.Tools[id] = info;
                }
                c.Log(LogType.LT_ToolChanged, e => e.ToolChanged = new ToolChangedLog { toolInfo = new KitchenToolInfo { tid = info.tid, level = info.level } });
            }
            return resp;
        }

        // ---- the restaurant (shop) ----

        private Class_shopbuild ShopRow(int shopId, int level)
        {
            string id = Str(shopId);
            return T.Find<Class_shopbuild>(b => b.ChapterId == id && b.Shoplevel == level);
        }

        /// <summary>
        /// Builds an object (Class_scene_objs_1) of the shop, paid with its BuildCost, once the shop
        /// has the object's ShopLevel.
        /// </summary>
        private ShopObjectBuildResponse ShopObjectBuild(Ctx c, ShopObjectBuildRequest r)
        {
            ShopObjectBuildResponse resp = new ShopObjectBuildResponse { shopId = r.shopId, objectId = r.objectId };
            Class_scene_objs_1 obj = T.Find<Class_scene_objs_1>(o => o.ObjID == r.objectId);
            ShopInfo shop;
            List<ItemInfo> costs = obj == null ? null : Tables.ParseItems(obj.BuildCost);
            if (obj == null || (obj.ChapterId > 0 && obj.ChapterId != r.shopId))
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_SCENE_OBJECT_ID;
            }
            else if (!c.P.Shops.TryGetValue(r.shopId, out shop))
            {
                resp.errorCode = ErrorCode.ERROR_CHAPTER_LOCKED;
            }
            else if (shop.buildings.Any(b => b.tid == r.objectId))
            {
                resp.errorCode = ErrorCode.ERROR_SCENE_OBJECT_UNLOCKED;
            }
            else if (shop.level < obj.ShopLevel)
            {
                resp.errorCode = ErrorCode.ERROR_SHOP_GRADE_LIMIT;
            }
            else
            {
                resp.errorCode = c.CanPay(costs);
            }
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Pay(costs);
            BuildingInfo building = new BuildingInfo { tid = r.objectId, skinId = r.objectId };
            c.P.Shops[r.shopId].buildings.Add(building);
            c.Log(LogType.LT_ShopBuildingChanged, e => e.ShopBuildingChanged = new ShopBuildingChangedLog { tid = r.shopId, buildingInfo = new BuildingInfo { tid = building.tid, skinId = building.skinId } });
            return resp;
        }

        /// <summary>
        /// One shop level up, paid with Cost1 and Cost2 of the current level's Class_shopbuild row.
        /// </summary>
        private ShopUpgradeResponse ShopUpgrade(Ctx c, ShopUpgradeRequest r)
        {
            ShopUpgradeResponse resp = new ShopUpgradeResponse { shopId = r.shopId, level = 0 };
            ShopInfo shop;
            if (!c.P.Shops.TryGetValue(r.shopId, out shop))
            {
                resp.errorCode = Chapter(r.shopId) == null ? ErrorCode.ERROR_INVALID_CHAPTER_ID : ErrorCode.ERROR_CHAPTER_LOCKED;
                return resp;
            }
            resp.level = shop.level;
            Class_shopbuild row = ShopRow(r.shopId, shop.level);
            List<ItemInfo> costs = row == null ? null : Tables.Items(new[] { row.Cost1, row.Cost2 });
            if (row == null || ShopRow(r.shopId, shop.level + 1) == null)
            {
                resp.errorCode = ErrorCode.ERROR_MAX_SHOP_GRADE_REACHED;
                return resp;
            }
            resp.errorCode = c.CanPay(costs);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Pay(costs);
            shop.level += 1;
            resp.level = shop.level;
            c.Log(LogType.LT_ShopLevelChanged, e => e.ShopLevelChanged = new ShopLevelChangedLog { tid = shop.tid, level = shop.level });
            return resp;
        }

        /// <summary>
        /// The shop's income: its level's Output, filled over GameDataManager.OutputPreTime since
        /// it was last taken.
        /// </summary>
        private ErrorCode Profit(Ctx c, int shopId, out int profit)
        {
            profit = 0;
            ShopInfo shop;
            if (!c.P.Shops.TryGetValue(shopId, out shop))
            {
                return Chapter(shopId) == null ? ErrorCode.ERROR_INVALID_CHAPTER_ID : ErrorCode.ERROR_CHAPTER_LOCKED;
            }
            Class_shopbuild row = ShopRow(shopId, shop.level);
            if (row == null)
            {
                return ErrorCode.ERROR_DATA_EXCEPTION;
            }
            int full = Assets.Scripts.FrameWork.Managers.GameDataManager.OutputPreTime;
            long elapsed = Math.Max(0, Math.Min(full, c.Now - shop.profitInfo.takeProfitTime));
            profit = full <= 0 ? row.Output : (int)(row.Output * elapsed / full);
            return ErrorCode.ERROR_OK;
        }

        private ShopUpdateProfitResponse ShopUpdateProfit(Ctx c, ShopUpdateProfitRequest r)
        {
            int profit;
            ErrorCode code = Profit(c, r.shopId, out profit);
            return new ShopUpdateProfitResponse { errorCode = code, shopId = r.shopId, profit = profit };
        }

        private ShopTakeProfitResponse ShopTakeProfit(Ctx c, ShopTakeProfitRequest r)
        {
            int profit;
            ErrorCode code = Profit(c, r.shopId, out profit);
            ShopInfo shop;
            c.P.Shops.TryGetValue(r.shopId, out shop);
            ShopTakeProfitResponse resp = new ShopTakeProfitResponse { errorCode = code, shopId = r.shopId, profit = profit, takeProfitTime = shop == null ? 0 : shop.profitInfo.takeProfitTime };
            if (code != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            shop.profitInfo.takeProfitTime = c.Now;
            resp.takeProfitTime = c.Now;
            c.Give(new[] { new ItemInfo { tid = Player.GoldId, count = profit } });
            return resp;
        }

        /// <summary>
        /// Buys a skin (a Class_scene_objs_1 row of a skin group) with its BuildCost.
        /// </summary>
        private ShopObjectSkinUnlockResponse ShopObjectSkinUnlock(Ctx c, ShopObjectSkinUnlockRequest r)
        {
            ShopObjectSkinUnlockResponse resp = new ShopObjectSkinUnlockResponse { shopId = r.shopId, skinId = r.skinId };
            Class_scene_objs_1 skin = T.Find<Class_scene_objs_1>(o => o.ObjID == r.skinId);
            ShopInfo shop;
            List<ItemInfo> costs = skin == null ? null : Tables.ParseItems(skin.BuildCost);
            if (skin == null || skin.SkinGroup == 0)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_OBJECT_SKIN_ID;
            }
            else if (!c.P.Shops.TryGetValue(r.shopId, out shop))
            {
                resp.errorCode = ErrorCode.ERROR_CHAPTER_LOCKED;
            }
            else if (shop.skinList.Contains(r.skinId))
            {
                resp.errorCode = ErrorCode.ERROR_OBJECT_SKIN_UNLOCKED;
            }
            else
            {
                resp.errorCode = c.CanPay(costs);
            }
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Pay(costs);
            ShopInfo owner = c.P.Shops[r.shopId];
            owner.skinList.Add(r.skinId);
            c.Log(LogType.LT_ShopChanged, e => e.ShopChanged = new ShopChangedLog { shopInfo = owner });
            return resp;
        }

        /// <summary>
        /// Puts a skin on a built object: objectId is the skin group (the object), skinId a skin of
        /// that group the player owns (or the object itself, or a free one).
        /// </summary>
        private ShopObjectChangeSkinResponse ShopObjectChangeSkin(Ctx c, ShopObjectChangeSkinRequest r)
        {
            ShopObjectChangeSkinResponse resp = new ShopObjectChangeSkinResponse { shopId = r.shopId, objectId = r.objectId, skinId = r.skinId };
            Class_scene_objs_1 skin = T.Find<Class_scene_objs_1>(o => o.ObjID == r.skinId);
            ShopInfo shop;
            BuildingInfo building = null;
            if (skin == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_OBJECT_SKIN_ID;
            }
            else if (!c.P.Shops.TryGetValue(r.shopId, out shop))
            {
                resp.errorCode = ErrorCode.ERROR_CHAPTER_LOCKED;
            }
            else if ((building = shop.buildings.FirstOrDefault(b => b.tid == r.objectId)) == null)
            {
                resp.errorCode = ErrorCode.ERROR_SCENE_OBJECT_LOCKED;
            }
            else if (r.skinId != r.objectId && skin.SkinGroup != r.objectId)
            {
                resp.errorCode = ErrorCode.ERROR_OBJECT_SKIN_MISSMATCH;
            }
            else if (r.skinId != r.objectId && !shop.skinList.Contains(r.skinId) && Tables.ParseItems(skin.BuildCost).Count > 0)
            {
                resp.errorCode = ErrorCode.ERROR_OBJECT_SKIN_LOCKED;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
                building.skinId = r.skinId;
                BuildingInfo changed = building;
                c.Log(LogType.LT_ShopBuildingChanged, e => e.ShopBuildingChanged = new ShopBuildingChangedLog { tid = r.shopId, buildingInfo = new BuildingInfo { tid = changed.tid, skinId = changed.skinId } });
            }
            return resp;
        }

        // ---- customer orders ----

        /// <summary>
        /// Once nextGenerateTime has come, each shop gets an order (a Class_order row, from the
        /// chapter's OrderLibrary when it names rows) brought by a Class_shopguest customer, up to
        /// OrdersPerShop; the next comes OrderInterval later. False when the tables have no orders.
        /// </summary>
        private bool GenerateOrders(Ctx c)
        {
            List<Class_order> all = T.All<Class_order>();
            List<Class_shopguest> guests = T.All<Class_shopguest>();
            if (all.Count == 0 || guests.Count == 0)
            {
                return false;
            }
            if (c.Now < c.P.Orders.nextGenerateTime)
            {
                return true;
            }
            Random random = new Random(unchecked((int)c.P.Base.uid * 31 + c.Now));
            foreach (ShopInfo shop in c.P.Shops.Values)
            {
                Class_chapter chapter = Chapter(shop.tid);
                List<Class_order> library = chapter == null ? new List<Class_order>()
                    : Tables.ParseInts(chapter.OrderLibrary).Select(id => all.FirstOrDefault(o => o.ID == Str(id))).Where(o => o != null).ToList();
                List<Class_order> choices = (library.Count > 0 ? library : all).Where(o => !shop.orderList.Any(x => Str(x.orderId) == o.ID)).ToList();
                if (shop.orderList.Count >= OrdersPerShop || choices.Count == 0)
                {
                    continue;
                }
                Class_order order = choices[random.Next(choices.Count)];
                Class_shopguest guest = guests[random.Next(guests.Count)];
                shop.orderList.Add(new OrderInfo { shopId = shop.tid, customerId = Player.IntOf(guest.ID), orderId = Player.IntOf(order.ID), expireTime = c.Now + Math.Max(order.Duration, 1) });
                LogOrders(c, shop);
            }
            c.P.Orders.nextGenerateTime = c.Now + OrderInterval;
            return true;
        }

        private static void LogOrders(Ctx c, ShopInfo shop)
        {
            c.Log(LogType.LT_ShopOrderChanged, e =>
            {
                e.ShopOrderChanged = new ShopOrderChangedLog { shopId = shop.tid };
                e.ShopOrderChanged.orderList.AddRange(shop.orderList.Select(o => new OrderInfo { shopId = o.shopId, customerId = o.customerId, orderId = o.orderId, expireTime = o.expireTime }));
            });
        }

        private OrderGenerateResponse OrderGenerate(Ctx c, OrderGenerateRequest r)
        {
            bool ok = GenerateOrders(c);
            return new OrderGenerateResponse { errorCode = ok ? ErrorCode.ERROR_OK : ErrorCode.ERROR_INVALID_ORDER_ID, nextGenerateTime = c.P.Orders.nextGenerateTime };
        }

        /// <summary>
        /// Drops the orders whose time is over.
        /// </summary>
        private UpdateOrderDataResponse UpdateOrderData(Ctx c, UpdateOrderDataRequest r)
        {
            foreach (ShopInfo shop in c.P.Shops.Values)
            {
                if (shop.orderList.RemoveAll(o => o.expireTime <= c.Now) > 0)
                {
                    LogOrders(c, shop);
                }
            }
            int next = c.P.Shops.Values.SelectMany(s => s.orderList).Select(o => o.expireTime).DefaultIfEmpty(c.Now + OrderInterval).Min();
            c.P.Orders.nextUpdateTime = next;
            return new UpdateOrderDataResponse { errorCode = ErrorCode.ERROR_OK, orderData = c.P.Orders };
        }

        private OrderInfo FindOrder(Ctx c, int shopId, int orderId, out ShopInfo shop, out ErrorCode code)
        {
            code = ErrorCode.ERROR_OK;
            OrderInfo order = null;
            if (!c.P.Shops.TryGetValue(shopId, out shop) || (order = shop.orderList.FirstOrDefault(o => o.orderId == orderId)) == null)
            {
                code = T.Find<Class_order>(o => o.ID == Str(orderId)) == null ? ErrorCode.ERROR_INVALID_ORDER_ID : ErrorCode.ERROR_NO_SUCH_ORDER;
            }
            else if (order.expireTime <= c.Now)
            {
                code = ErrorCode.ERROR_ORDER_EXPIRED;
            }
            return order;
        }

        /// <summary>
        /// Delivers an order: its NeedItem is taken (with useDiamond, what is missing is paid in
        /// diamonds at the item's Class_item Value each, as the order panel prices it) and its
        /// Reward given.
        /// </summary>
        private OrderCompleteReponse OrderComplete(Ctx c, OrderCompleteRequest r)
        {
            OrderCompleteReponse resp = new OrderCompleteReponse { shopId = r.shopId, orderId = r.orderId, useDiamond = r.useDiamond };
            ShopInfo shop;
            ErrorCode code;
            OrderInfo order = FindOrder(c, r.shopId, r.orderId, out shop, out code);
            resp.errorCode = code;
            if (code != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            Class_order row = T.Find<Class_order>(o => o.ID == Str(r.orderId));
            if (row == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_ORDER_ID;
                return resp;
            }
            List<ItemInfo> costs = new List<ItemInfo>();
            int diamonds = 0;
            foreach (ItemInfo need in Tables.ParseItems(row.NeedItem))
            {
                int have = c.Count(need.tid);
                if (have >= need.count)
                {
                    costs.Add(need);
                    continue;
                }
                Class_item item = T.Find<Class_item>(i => i.ID == Str(need.tid));
                if (!r.useDiamond || item == null || item.Value <= 0)
                {
                    resp.errorCode = ErrorCode.ERROR_ITEM_NOT_ENOUGH;
                    return resp;
                }
                costs.Add(new ItemInfo { tid = need.tid, count = have });
                diamonds += (need.count - have) * item.Value;
            }
            costs.Add(new ItemInfo { tid = Player.DiamondId, count = diamonds });
            resp.errorCode = c.CanPay(costs);
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.Pay(costs);
            c.Give(Tables.Items(new[] { row.Reward }));
            shop.orderList.Remove(order);
            LogOrders(c, shop);
            return resp;
        }

        private OrderRejectResponse OrderReject(Ctx c, OrderRejectRequest r)
        {
            ShopInfo shop;
            ErrorCode code;
            OrderInfo order = FindOrder(c, r.shopId, r.orderId, out shop, out code);
            if (order != null && code != ErrorCode.ERROR_NO_SUCH_ORDER && code != ErrorCode.ERROR_INVALID_ORDER_ID)
            {
                // An expired order can still be sent away.
                code = ErrorCode.ERROR_OK;
                shop.orderList.Remove(order);
                LogOrders(c, shop);
            }
            return new OrderRejectResponse { errorCode = code, shopId = r.shopId, orderId = r.orderId };
        }

        // ---- daily quests, achievements, seven-day goals ----

        /// <summary>
        /// Gives each of the DailySlots slots a quest once its cooldown is over: a Class_dailytask
        /// row of a chapter the player has (ChapterId 0 is any), not in another slot (claimed ones
        /// included, until their slot's cooldown ends).
        /// </summary>
        private void FillDailyQuests(Ctx c, bool log)
        {
            List<Class_dailytask> rows = T.All<Class_dailytask>().Where(q => q.ChapterId == 0 || c.P.Chapters.ContainsKey(q.ChapterId)).ToList();
            Random random = new Random(unchecked((int)c.P.Base.uid * 17 + c.Now / 86400));
            for (int slotId = 1; slotId <= DailySlots; slotId++)
            {
                int id = slotId;
                DailyQuestSlotInfo slot = c.P.Daily.slotInfos.FirstOrDefault(s => s.slotId == id);
                if (slot != null && !(slot.status == 2 && c.Now >= slot.cooldown))
                {
                    continue;
                }
                List<Class_dailytask> free = rows.Where(q => !c.P.Daily.slotInfos.Any(s => s.slotId != id && s.questInfo != null && Str(s.questInfo.tid) == q.Id)).ToList();
                if (free.Count == 0)
                {
                    continue;
                }
                Class_dailytask quest = free[random.Next(free.Count)];
                List<ItemInfo> reward = Tables.ParseItems(quest.Reward);
                DailyQuestSlotInfo fresh = new DailyQuestSlotInfo
                {
                    slotId = slotId,
                    status = 1,
                    cooldown = 0,
                    questInfo = new DailyQuestInfo
                    {
                        tid = Player.IntOf(quest.Id),
                        status = 0,
                        progress = 0,
                        condition = new QuestCondition { param1 = quest.Para1 },
                        reward = reward.Count > 0 ? reward[0] : new ItemInfo { tid = 0, count = 0 },
                    },
                };
                if (slot != null)
                {
                    c.P.Daily.slotInfos.Remove(slot);
                }
                c.P.Daily.slotInfos.Add(fresh);
                c.P.Daily.slotInfos.Sort((a, b) => a.slotId.CompareTo(b.slotId));
                if (log)
                {
                    c.Log(LogType.LT_DailyQuestSlotChanged, e => e.DailyQuestSlotChanged = new DailyQuestSlotChangedLog { slotInfo = fresh });
                }
            }
        }

        /// <summary>
        /// A won level counts for the started daily quests of its Class_dailytask Type and the
        /// seven-day goals of its Class_7daygoal Type: 1 the levels won, 2 the foods served; a
        /// quest or goal is done (status 1) at its Para1.
        /// </summary>
        private void QuestProgress(Ctx c, int type, int amount)
        {
            foreach (DailyQuestSlotInfo slot in c.P.Daily.slotInfos.Where(s => s.status == 1 && s.questInfo != null && s.questInfo.status == 0 && amount > 0))
            {
                Class_dailytask row = T.Find<Class_dailytask>(q => q.Id == Str(slot.questInfo.tid));
                if (row == null || row.Type != type)
                {
                    continue;
                }
                DailyQuestInfo quest = slot.questInfo;
                quest.progress = Math.Min(quest.condition.param1, quest.progress + amount);
                quest.status = quest.progress >= quest.condition.param1 ? 1 : 0;
                int slotId = slot.slotId;
                c.Log(LogType.LT_DailyQuestInfoChanged, e => e.DailyQuestInfoChanged = new DailyQuestInfoChangedLog { slotId = slotId, progress = quest.progress, status = quest.status });
            }
            foreach (SevenDayQuestInfo goal in c.P.SevenDay.questInfos.Where(q => q.status == 0 && amount > 0))
            {
                Class_7daygoal row = T.Find<Class_7daygoal>(q => q.Id == Str(goal.tid));
                if (row == null || row.Type != type)
                {
                    continue;
                }
                goal.progress = Math.Min(row.Para1, goal.progress + amount);
                goal.status = goal.progress >= row.Para1 ? 1 : 0;
                SevenDayQuestInfo changed = goal;
                c.Log(LogType.LT_SevenDayQuestChanged, e => e.SevenDayQuestChanged = new SevenDayQuestChangedLog { tid = changed.tid, progress = changed.progress, status = changed.status });
            }
        }

        private DailyQuestUpdateResponse DailyQuestUpdate(Ctx c, DailyQuestUpdateRequest r)
        {
            FillDailyQuests(c, true);
            return new DailyQuestUpdateResponse { errorCode = ErrorCode.ERROR_OK };
        }

        private ErrorCode ClaimDaily(Ctx c, int questId, int slotId, int times)
        {
            DailyQuestSlotInfo slot = c.P.Daily.slotInfos.FirstOrDefault(s => s.slotId == slotId);
            if (slot == null || slot.questInfo == null || slot.questInfo.tid != questId)
            {
                return ErrorCode.ERROR_INVALID_QUEST_ID;
            }
            if (slot.status != 1 || slot.questInfo.status != 1)
            {
                return ErrorCode.ERROR_WRONG_QUEST_STATUS;
            }
            ItemInfo reward = slot.questInfo.reward;
            slot.questInfo.status = 2;
            slot.status = 2;
            slot.cooldown = Player.NextMidnight(c.Now);
            c.Log(LogType.LT_DailyQuestSlotChanged, e => e.DailyQuestSlotChanged = new DailyQuestSlotChangedLog { slotInfo = slot });
            if (reward != null)
            {
                c.Give(new[] { new ItemInfo { tid = reward.tid, count = reward.count * times } });
            }
            return ErrorCode.ERROR_OK;
        }

        private DailyQuestGetRewardResponse DailyQuestGetReward(Ctx c, DailyQuestGetRewardRequest r)
        {
            return new DailyQuestGetRewardResponse { errorCode = ClaimDaily(c, r.questId, r.slotId, 1), questId = r.questId, slotId = r.slotId };
        }

        private AchievementGetRewardResponse AchievementGetReward(Ctx c, AchievementGetRewardRequest r)
        {
            AchievementGetRewardResponse resp = new AchievementGetRewardResponse { achievementId = r.achievementId };
            AchievementInfo info = c.P.Achievements.FirstOrDefault(a => a.tid == r.achievementId);
            Class_achievements row = T.Find<Class_achievements>(a => a.ID == Str(r.achievementId));
            if (info == null || row == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_ACHV_ID;
            }
            else if (info.status != 1)
            {
                resp.errorCode = ErrorCode.ERROR_WRONG_ACHV_STATUS;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
                info.status = 2;
                c.Log(LogType.LT_AchievementChanged, e => e.AchievementChanged = new AchievementChangedLog { tid = info.tid, progress = info.progress, status = info.status });
                c.Give(Tables.Items(row.Reward));
            }
            return resp;
        }

        /// <summary>
        /// A seven-day goal is claimed while the event lasts (SevenDayOpenDays from the player's
        /// start) and once its Day has come.
        /// </summary>
        private SevenDayQuestGetRewardResponse SevenDayQuestGetReward(Ctx c, SevenDayQuestGetRewardRequest r)
        {
            SevenDayQuestGetRewardResponse resp = new SevenDayQuestGetRewardResponse { questId = r.questId };
            SevenDayQuestInfo info = c.P.SevenDay.questInfos.FirstOrDefault(q => q.tid == r.questId);
            Class_7daygoal row = T.Find<Class_7daygoal>(q => q.Id == Str(r.questId));
            int day = (c.Now - c.P.SevenDay.startTime) / 86400 + 1;
            if (info == null || row == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_SEVEN_DAY_GOAL_ID;
            }
            else if (day > SevenDayOpenDays)
            {
                resp.errorCode = ErrorCode.ERROR_SEVEN_DAY_GOAL_EXPIRED;
            }
            else if (info.status != 1 || row.Day > day)
            {
                resp.errorCode = ErrorCode.ERROR_WRONG_SEVEN_DAY_GOAL_STATUS;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
                info.status = 2;
                c.Log(LogType.LT_SevenDayQuestChanged, e => e.SevenDayQuestChanged = new SevenDayQuestChangedLog { tid = info.tid, progress = info.progress, status = info.status });
                c.Give(Tables.Items(new[] { row.Reward }));
            }
            return resp;
        }

        // ---- check-in ----

        /// <summary>
        /// Type 1 is the day's free check-in, 2 a make-up paid with "diamondsignprice" diamonds
        /// (once a day, after the free one), 3 a monthly free make-up (none are configured). Each
        /// gives the reward of the next Class_sign row of the first 28, as the panel lists them.
        /// </summary>
        private SignInResponse SignIn(Ctx c, SignInRequest r)
        {
            DailyReset(c);
            SignData s = c.P.Sign;
            SignInResponse resp = new SignInResponse { type = r.type };
            List<Class_sign> days = T.All<Class_sign>().Take(28).ToList();
            List<ItemInfo> costs = new List<ItemInfo>();
            int? price = T.Param("diamondsignprice");
            if (r.type < 1 || r.type > 3)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_CHECK_IN_MODE;
            }
            else if (days.Count == 0 || s.totalSignCount >= days.Count)
            {
                resp.errorCode = ErrorCode.ERROR_MAX_CHECK_IN_DAYS_REACHED;
            }
            else if (r.type == 1)
            {
                resp.errorCode = s.freeSignCount > 0 ? ErrorCode.ERROR_REPEAT_CHECK_IN : ErrorCode.ERROR_OK;
            }
            else if (r.type == 2)
            {
                if (price == null || s.paySignCount > 0)
                {
                    resp.errorCode = ErrorCode.ERROR_NO_MORE_PAY_RENEWAL_TIMES;
                }
                else
                {
                    costs.Add(new ItemInfo { tid = Player.DiamondId, count = price.Value });
                    resp.errorCode = c.CanPay(costs);
                }
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_NO_MORE_FREE_RENEWAL_TIMES;
            }
            if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                c.Pay(costs);
                Class_sign day = days[s.totalSignCount];
                s.totalSignCount += 1;
                if (r.type == 1) s.freeSignCount += 1;
                if (r.type == 2) s.paySignCount += 1;
                if (r.type == 3) s.monthlyFreeSignCount += 1;
                c.Give(Tables.Items(new[] { day.Reward }));
            }
            resp.totalSignCount = s.totalSignCount;
            resp.freeSignCount = s.freeSignCount;
            resp.paySignCount = s.paySignCount;
            resp.monthlyFreeSignCount = s.monthlyFreeSignCount;
            return resp;
        }

        private SignDataUpdateResponse SignDataUpdate(Ctx c, SignDataUpdateRequset r)
        {
            DailyReset(c);
            return new SignDataUpdateResponse { errorCode = ErrorCode.ERROR_OK, signData = c.P.Sign };
        }

        // ---- mail ----

        private MailGetAttachmentResponse MailGetAttachment(Ctx c, MailGetAttachmentRequest r)
        {
            MailGetAttachmentResponse resp = new MailGetAttachmentResponse { getAll = r.getAll, errorCode = ErrorCode.ERROR_OK };
            List<MailInfo> mails = r.getAll ? c.P.Mails.Where(m => m.attachmentStatus == 0 && m.attachedItems.Count > 0).ToList()
                : r.mailList.Select(id => c.P.Mails.FirstOrDefault(m => m.uid == id)).ToList();
            resp.mailList.AddRange(r.getAll ? mails.Select(m => m.uid) : r.mailList);
            if (mails.Any(m => m == null) || (mails.Count == 0 && !r.getAll))
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_REQUEST;
                return resp;
            }
            if (mails.Any(m => m.attachmentStatus != 0 || m.attachedItems.Count == 0))
            {
                resp.errorCode = ErrorCode.ERROR_FAIL;
                return resp;
            }
            foreach (MailInfo mail in mails)
            {
                mail.attachmentStatus = 1;
                mail.status = 1;
                c.Give(mail.attachedItems);
                MailInfo changed = mail;
                c.Log(LogType.LT_MailChanged, e => e.MailChanged = new MailChangedLog { mailInfo = changed, isRemove = false });
            }
            return resp;
        }

        private MailMarkAsReadResponse MailMarkAsRead(Ctx c, MailMarkAsReadRequest r)
        {
            MailMarkAsReadResponse resp = new MailMarkAsReadResponse { markAll = r.markAll, errorCode = ErrorCode.ERROR_OK };
            List<MailInfo> mails = r.markAll ? c.P.Mails.Where(m => m.status == 0).ToList() : r.mailList.Select(id => c.P.Mails.FirstOrDefault(m => m.uid == id)).ToList();
            resp.mailList.AddRange(r.markAll ? mails.Select(m => m.uid) : r.mailList);
            if (mails.Any(m => m == null))
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_REQUEST;
                return resp;
            }
            foreach (MailInfo mail in mails.Where(m => m.status == 0))
            {
                mail.status = 1;
                MailInfo changed = mail;
                c.Log(LogType.LT_MailChanged, e => e.MailChanged = new MailChangedLog { mailInfo = changed, isRemove = false });
            }
            return resp;
        }

        // ---- tutorial, stories, handbook ----

        private GuideInfoUpdateResponse GuideInfoUpdate(Ctx c, GuideInfoUpdateRequest r)
        {
            GuideInfoUpdateResponse resp = new GuideInfoUpdateResponse { guideId = r.guideId, step = r.step, taskId = r.taskId };
            string id = Str(r.guideId);
            if (T.Find<Class_rookie>(g => g.RookieId == id) == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_GUIDE_ID;
                return resp;
            }
            resp.errorCode = ErrorCode.ERROR_OK;
            GuideInfo info = c.P.Guide.guideInfos.FirstOrDefault(g => g.guideId == r.guideId);
            if (info == null)
            {
                c.P.Guide.guideInfos.Add(new GuideInfo { guideId = r.guideId, step = r.step });
            }
            else
            {
                info.step = Math.Max(info.step, r.step);
            }
            if (r.taskId > 0 && !c.P.Guide.taskList.Contains(r.taskId))
            {
                c.P.Guide.taskList.Add(r.taskId);
            }
            return resp;
        }

        private StoryFinishResponse StoryFinish(Ctx c, StoryFinishRequest r)
        {
            StoryFinishResponse resp = new StoryFinishResponse { storyId = r.storyId };
            if (T.Find<Class_story>(s => s.StoryId == r.storyId) == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_STORY_ID;
                return resp;
            }
            resp.errorCode = ErrorCode.ERROR_OK;
            if (!c.P.Guide.storyList.Any(s => s.tid == r.storyId))
            {
                c.P.Guide.storyList.Add(new StoryInfo { tid = r.storyId, recordTime = c.Now });
            }
            return resp;
        }

        /// <summary>
        /// The handbook chef's gift of a level (Class_handbook LevelGift, a Class_gift bundle), once
        /// the chef has that level.
        /// </summary>
        private TakeChefGiftReponse TakeChefGift(Ctx c, TakeChefGiftRequest r)
        {
            TakeChefGiftReponse resp = new TakeChefGiftReponse { giftId = r.giftId, chefLv = r.chefLv };
            Class_handbook row = T.Find<Class_handbook>(h => h.Level == Str(r.chefLv));
            List<ItemInfo> gift = row == null || row.LevelGift != r.giftId ? null : T.Gift(r.giftId, 1);
            if (gift == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_REQUEST;
            }
            else if (c.P.Illus.chefLvInfo.level < r.chefLv)
            {
                resp.errorCode = ErrorCode.ERROR_CHEF_GIFT_LOCKED;
            }
            else if (c.P.ChefGiftsTaken.Contains(r.chefLv))
            {
                resp.errorCode = ErrorCode.ERROR_CHEF_GIFT_TAKEN;
            }
            else
            {
                resp.errorCode = ErrorCode.ERROR_OK;
                c.P.ChefGiftsTaken.Add(r.chefLv);
                // Taken: no gift waits until the next chef level.
                c.P.Illus.chefGiftInfo = new ChefGiftInfo { tid = 0, chefLv = r.chefLv };
                c.Log(LogType.LT_IllusChefGiftChanged, e => e.IllusChefGiftChanged = new IllusChefGiftChangedLog { tid = 0, chefLv = r.chefLv });
                c.Give(gift);
            }
            return resp;
        }

        // ---- HP, unlimited energy, energy slots ----

        /// <summary>
        /// The HP recovered is counted before every request (and pushed each second), so this tick
        /// has nothing more to do.
        /// </summary>
        private UpdateHPResponse UpdateHP(Ctx c, UpdateHPRequest r)
        {
            return new UpdateHPResponse { errorCode = ErrorCode.ERROR_OK };
        }

        private UpdateInfinityHPResponse UpdateInfinityHP(Ctx c, UpdateInfinityHPRequest r)
        {
            if (c.P.Base.infinityHPTime != 0 && c.P.Base.infinityHPTime <= c.Now)
            {
                c.P.Base.infinityHPTime = 0;
                c.Log(LogType.LT_InfinityHPTimeChanged, e => e.InfinityHPTimeChanged = new InfinityHPTimeChangedLog { infinityHPTime = 0 });
            }
            return new UpdateInfinityHPResponse { errorCode = ErrorCode.ERROR_OK };
        }

        /// <summary>
        /// Today's energy slots: one per Class_energy row, open during its Period ("12:00-14:00"
        /// or "12-14"; all day when it says no times).
        /// </summary>
        private EnergyData NewEnergy(int now)
        {
            int midnight = Player.Midnight(now);
            EnergyData data = new EnergyData { nextUpdateTime = Player.NextMidnight(now) };
            foreach (Class_energy row in T.All<Class_energy>())
            {
                int open = 0, close = 86400;
                string[] times = (row.Period ?? "").Split('-');
                int from, to;
                if (times.Length == 2 && DayTime(times[0], out from) && DayTime(times[1], out to) && to > from)
                {
                    open = from;
                    close = to;
                }
                data.energyInfos.Add(new EnergyInfo { tid = Player.IntOf(row.ID), openTime = midnight + open, closeTime = midnight + close, takenFlag = false });
            }
            return data;
        }

        private static bool DayTime(string text, out int seconds)
        {
            seconds = 0;
            string[] parts = text.Trim().Split(':');
            int value;
            for (int i = 0; i < parts.Length && i < 3; i++)
            {
                if (!int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    return false;
                }
                seconds += value * (i == 0 ? 3600 : i == 1 ? 60 : 1);
            }
            return parts.Length <= 3;
        }

        private UpdateEnergyDataResponse UpdateEnergyData(Ctx c, UpdateEnergyDataRequest r)
        {
            DailyReset(c);
            return new UpdateEnergyDataResponse { errorCode = ErrorCode.ERROR_OK, energyData = c.P.Energy };
        }

        /// <summary>
        /// Claims an energy slot during its period, paying its ClaimCost, for its Reward.
        /// </summary>
        private ErrorCode TakeEnergy(Ctx c, int energyId, bool pay)
        {
            DailyReset(c);
            EnergyInfo slot = c.P.Energy.energyInfos.FirstOrDefault(e => e.tid == energyId);
            Class_energy row = T.Find<Class_energy>(e => e.ID == Str(energyId));
            if (slot == null || row == null)
            {
                return ErrorCode.ERROR_INVALID_ENERGY_ID;
            }
            if (c.Now < slot.openTime || c.Now >= slot.closeTime)
            {
                return ErrorCode.ERROR_OUTSUIDE_THE_PERIOD;
            }
            if (slot.takenFlag)
            {
                return ErrorCode.ERROR_INFINITY_HP_TAKEN;
            }
            List<ItemInfo> costs = pay ? Tables.Items(new[] { row.ClaimCost }) : new List<ItemInfo>();
            ErrorCode code = c.CanPay(costs);
            if (code != ErrorCode.ERROR_OK)
            {
                return code;
            }
            c.Pay(costs);
            slot.takenFlag = true;
            c.Give(Tables.Items(new[] { row.Reward }));
            return ErrorCode.ERROR_OK;
        }

        private TakeInfinityHPResponse TakeInfinityHP(Ctx c, TakeInfinityHPRequest r)
        {
            return new TakeInfinityHPResponse { errorCode = TakeEnergy(c, r.energyId, true), energyId = r.energyId };
        }

        // ---- adverts ----

        private UpdateAdDataResponse UpdateAdData(Ctx c, UpdateAdDataRequest r)
        {
            DailyReset(c);
            return new UpdateAdDataResponse { errorCode = ErrorCode.ERROR_OK, adData = c.P.Ad };
        }

        /// <summary>
        /// The map's advert spot: once its cooldown is over the next Class_mapad row takes it.
        /// </summary>
        private UpdateMapAdResponse UpdateMapAd(Ctx c, UpdateMapAdRequest r)
        {
            List<Class_mapad> rows = T.All<Class_mapad>().OrderBy(m => m.AdId).ToList();
            if (rows.Count > 0 && c.Now >= c.P.Ad.mapAdCooldown && c.P.Ad.mapAdId == 0)
            {
                SetMapAd(c, rows[0].AdId, 0);
            }
            return new UpdateMapAdResponse { errorCode = ErrorCode.ERROR_OK };
        }

        private static void SetMapAd(Ctx c, int id, int cooldown)
        {
            c.P.Ad.mapAdId = id;
            c.P.Ad.mapAdCooldown = cooldown;
            c.Log(LogType.LT_MapAdChanged, e => e.MapAdChanged = new MapAdChangedLog { mapAdId = id, mapAdCooldown = cooldown });
        }

        /// <summary>
        /// An advert the client reports watched (done): the reward of its kind. 1 the main
        /// advert (the Class_advertisement row of the day's count), 2 the level's income again,
        /// 3 a daily quest's reward doubled, 4 the check-in advert ("SignAdsRewardType" x
        /// "SignAdsReward", "SignAdsRewardTimes" a day), 5 an energy slot without its cost, 7 one
        /// power-up, 8 the map spot's AdReward. Not done, nothing is given.
        /// </summary>
        private WatchAdResponse WatchAd(Ctx c, WatchAdRequest r)
        {
            DailyReset(c);
            AdData ad = c.P.Ad;
            WatchAdResponse resp = new WatchAdResponse { adType = r.adType, done = r.done, questId = r.questId, questSlotId = r.questSlotId, energyId = r.energyId, itemId = r.itemId, errorCode = ErrorCode.ERROR_OK };
            if (r.done)
            {
                resp.errorCode = WatchAdReward(c, r);
            }
            resp.mainAdWatchCount = ad.mainAdWatchCount;
            resp.mainAdCooldown = ad.mainAdCooldown;
            resp.levelAdWatchCount = ad.levelAdWatchCount;
            resp.signAdWatchCount = ad.signAdWatchCount;
            return resp;
        }

        private ErrorCode WatchAdReward(Ctx c, WatchAdRequest r)
        {
            AdData ad = c.P.Ad;
            switch (r.adType)
            {
                case 1:
                    {
                        List<Class_advertisement> rows = T.All<Class_advertisement>().OrderBy(a => a.AdId).ToList();
                        if (ad.mainAdWatchCount >= rows.Count)
                        {
                            return ErrorCode.ERROR_AD_NO_MORE_WATCH_TIMES;
                        }
                        if (c.Now < ad.mainAdCooldown)
                        {
                            return ErrorCode.ERROR_AD_WATCH_COOLDOWN;
                        }
                        c.Give(Tables.Items(new[] { rows[ad.mainAdWatchCount].AdReward }));
                        ad.mainAdWatchCount += 1;
                        return ErrorCode.ERROR_OK;
                    }
                case 2:
                    if (c.P.LastWinIncome <= 0)
                    {
                        return ErrorCode.ERROR_AD_NO_MORE_WATCH_TIMES;
                    }
                    c.Give(new[] { new ItemInfo { tid = Player.GoldId, count = c.P.LastWinIncome } });
                    c.P.LastWinIncome = 0;
                    ad.levelAdWatchCount += 1;
                    return ErrorCode.ERROR_OK;
                case 3:
                    return ClaimDaily(c, r.questId, r.questSlotId, 2);
                case 4:
                    {
                        int? type = T.Param("SignAdsRewardType"), count = T.Param("SignAdsReward"), times = T.Param("SignAdsRewardTimes");
                        if (type == null || count == null || times == null || ad.signAdWatchCount >= times.Value)
                        {
                            return ErrorCode.ERROR_AD_NO_MORE_WATCH_TIMES;
                        }
                        ad.signAdWatchCount += 1;
                        c.Give(new[] { new ItemInfo { tid = type.Value, count = count.Value } });
                        return ErrorCode.ERROR_OK;
                    }
                case 5:
                    return TakeEnergy(c, r.energyId, false);
                case 7:
                    if (T.Find<Class_item>(i => i.ID == Str(r.itemId)) == null)
                    {
                        return ErrorCode.ERROR_INVALID_ITEM_ID;
                    }
                    c.Give(new[] { new ItemInfo { tid = r.itemId, count = 1 } });
                    return ErrorCode.ERROR_OK;
                case 8:
                    {
                        List<Class_mapad> rows = T.All<Class_mapad>().OrderBy(m => m.AdId).ToList();
                        Class_mapad row = rows.FirstOrDefault(m => m.AdId == ad.mapAdId);
                        if (row == null)
                        {
                            return ErrorCode.ERROR_AD_NO_MORE_WATCH_TIMES;
                        }
                        if (c.Now < ad.mapAdCooldown)
                        {
                            return ErrorCode.ERROR_AD_WATCH_COOLDOWN;
                        }
                        c.Give(Tables.Items(new[] { row.AdReward }));
                        Class_mapad next = rows[(rows.IndexOf(row) + 1) % rows.Count];
                        SetMapAd(c, next.AdId, c.Now + Math.Max(0, row.Cd));
                        return ErrorCode.ERROR_OK;
                    }
                default:
                    return ErrorCode.ERROR_INVALID_REQUEST;
            }
        }

        // ---- mall and payments ----

        /// <summary>
        /// The mall's goods of the day: the Class_rechargeitem rows of ItemType 1, each with one of
        /// its Random contents (its ItemContent when Random lists none); and its gift packs, a box
        /// for each Class_rechargecommongift row, on sale from now to the day's end (or for its
        /// Duration when it has one), its purchases counted on, a daily pack's (BuyType 1) anew.
        /// </summary>
        private MallData NewMall(Ctx c, MallData old)
        {
            MallData mall = new MallData { nextUpdateTime = Player.NextMidnight(c.Now) };
            AddAll(mall.rechargeInfos, old.rechargeInfos);
            AddAll(mall.saleInfos, old.saleInfos);
            foreach (Class_rechargecommongift row in T.All<Class_rechargecommongift>())
            {
                MallBoxInfo had = old.boxInfos.FirstOrDefault(b => b.tid == row.ID);
                mall.boxInfos.Add(new MallBoxInfo { tid = row.ID, openTime = c.Now, closeTime = row.Duration > 0 ? c.Now + row.Duration : mall.nextUpdateTime, purchasedCount = had != null && row.BuyType != 1 ? had.purchasedCount : 0 });
            }
            Random random = new Random(unchecked((int)c.P.Base.uid * 13 + c.Now / 86400));
            foreach (Class_rechargeitem row in T.All<Class_rechargeitem>().Where(g => g.ItemType == 1))
            {
                List<ItemInfo> contents = Tables.ParseItems(row.Random);
                if (contents.Count == 0)
                {
                    contents = Tables.ParseItems(row.ItemContent);
                }
                if (contents.Count > 0)
                {
                    mall.randomGoodsInfo.Add(new MallGoodsInfo { tid = row.ID, content = contents[random.Next(contents.Count)] });
                }
            }
            c.P.GoodsBought.Clear();
            return mall;
        }

        private UpdateMallDataResponse UpdateMallData(Ctx c, UpdateMallDataRequest r)
        {
            DailyReset(c);
            return new UpdateMallDataResponse { errorCode = ErrorCode.ERROR_OK, mallData = c.P.Mall };
        }

        /// <summary>
        /// Buys count groups of a Class_rechargeitem goods (its ItemContent, or today's random
        /// content) at FirstRechargeRate (currency, price a group); BuyTimes a day when set. HP
        /// bought may not go past "actionrecovermax", nor an item past its Class_item Max.
        /// </summary>
        private MallBuyGoodsResponse MallBuyGoods(Ctx c, MallBuyGoodsRequest r)
        {
            DailyReset(c);
            MallBuyGoodsResponse resp = new MallBuyGoodsResponse { goodsId = r.goodsId, count = r.count };
            Class_rechargeitem row = T.Find<Class_rechargeitem>(g => g.ID == r.goodsId);
            ItemInfo content = null;
            if (row != null)
            {
                content = row.ItemType == 1 ? c.P.Mall.randomGoodsInfo.Where(g => g.tid == r.goodsId).Select(g => g.content).FirstOrDefault()
                    : Tables.ParseItems(row.ItemContent).FirstOrDefault();
            }
            if (row == null || content == null || row.FirstRechargeRate == null || row.FirstRechargeRate.Key == 0)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_GOODS_ID;
                return resp;
            }
            if (r.count <= 0)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_REQUEST;
                return resp;
            }
            ItemInfo bought = new ItemInfo { tid = content.tid, count = content.count * r.count };
            resp.itemInfo = bought;
            int already;
            c.P.GoodsBought.TryGetValue(r.goodsId, out already);
            List<ItemInfo> costs = new List<ItemInfo> { new ItemInfo { tid = row.FirstRechargeRate.Key, count = row.FirstRechargeRate.Value * r.count } };
            resp.errorCode = c.CanPay(costs);
            if (resp.errorCode == ErrorCode.ERROR_OK && row.BuyTimes > 0 && already + r.count > row.BuyTimes)
            {
                resp.errorCode = ErrorCode.ERROR_MALL_PRODUCT_BUYING_LIMIT;
            }
            if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                resp.errorCode = CheckMax(c, bought);
            }
            if (resp.errorCode != ErrorCode.ERROR_OK)
            {
                return resp;
            }
            c.P.GoodsBought[r.goodsId] = already + r.count;
            c.Pay(costs);
            c.Give(new[] { bought });
            return resp;
        }

        private ErrorCode CheckMax(Ctx c, ItemInfo gain)
        {
            int after = c.Count(gain.tid) + gain.count;
            if (gain.tid == Player.HpId)
            {
                int? max = T.Param("actionrecovermax");
                return max != null && after > max.Value ? ErrorCode.ERROR_HP_EXCEED : ErrorCode.ERROR_OK;
            }
            Class_item item = T.Find<Class_item>(i => i.ID == Str(gain.tid));
            int limit = item == null ? 0 : Player.IntOf(item.Max);
            return limit > 0 && after > limit ? ErrorCode.ERROR_ITEM_EXCEED : ErrorCode.ERROR_OK;
        }

        /// <summary>
        /// Buys an in-level power-up with the currency its Class_item row names (ValueType, Value
        /// each).
        /// </summary>
        private RedeemItemByResourceResponse RedeemItemByResource(Ctx c, RedeemItemByResourceRequest r)
        {
            RedeemItemByResourceResponse resp = new RedeemItemByResourceResponse { itemId = r.itemId, count = r.count };
            Class_item item = T.Find<Class_item>(i => i.ID == Str(r.itemId));
            if (item == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_ITEM_ID;
                return resp;
            }
            if (item.ValueType <= 0 || item.Value <= 0)
            {
                resp.errorCode = ErrorCode.ERROR_ITEM_REDEEM_FORBIDDEN;
                return resp;
            }
            if (r.count <= 0)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_REQUEST;
                return resp;
            }
            List<ItemInfo> costs = new List<ItemInfo> { new ItemInfo { tid = item.ValueType, count = item.Value * r.count } };
            ItemInfo gain = new ItemInfo { tid = r.itemId, count = r.count };
            resp.errorCode = c.CanPay(costs);
            if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                resp.errorCode = CheckMax(c, gain);
            }
            if (resp.errorCode == ErrorCode.ERROR_OK)
            {
                c.Pay(costs);
                c.Give(new[] { gain });
            }
            return resp;
        }

        /// <summary>
        /// A payment order for a product of the table its type names (1 Class_rechargeinfo, 2
        /// Class_rechargecommongift, 5 Class_piggybank, 3, 4, 6, 7, 8 Class_rechargeoutlet). It is
        /// created and never paid: no payment channel reaches this machine, and the WeChat
        /// parameters it carries name only the order.
        /// </summary>
        private TradeOrderCreateResponse TradeOrderCreate(Ctx c, TradeOrderCreateRequest r)
        {
            TradeOrderCreateResponse resp = new TradeOrderCreateResponse { type = r.type, productTid = r.productTid, payAmount = r.payAmount, channel = r.channel, tradeNo = "" };
            string price;
            switch (r.type)
            {
                case 1:
                    {
                        Class_rechargeinfo row = T.Find<Class_rechargeinfo>(x => x.ID == r.productTid);
                        price = row == null ? null : row.DiamondsPrice;
                        break;
                    }
                case 2:
                    {
                        Class_rechargecommongift row = T.Find<Class_rechargecommongift>(x => x.ID == r.productTid);
                        price = row == null ? null : row.GiftPrice;
                        break;
                    }
                case 5:
                    {
                        Class_piggybank row = T.Find<Class_piggybank>(x => x.Id == r.productTid) ?? T.All<Class_piggybank>().FirstOrDefault();
                        price = row == null ? null : row.Discountprice;
                        break;
                    }
                case 3:
                case 4:
                case 6:
                case 7:
                case 8:
                    {
                        Class_rechargeoutlet row = T.Find<Class_rechargeoutlet>(x => x.ID == r.productTid);
                        price = row == null ? null : row.GiftPrice;
                        break;
                    }
                default:
                    resp.errorCode = ErrorCode.ERROR_INVALID_TRADE_ORDER_TYPE;
                    return resp;
            }
            if (price == null)
            {
                resp.errorCode = ErrorCode.ERROR_INVALID_MALL_PRODUCT_ID;
                return resp;
            }
            float amount;
            if (float.TryParse(price, NumberStyles.Float, CultureInfo.InvariantCulture, out amount))
            {
                resp.payAmount = amount;
            }
            resp.tradeNo = "T" + c.P.Base.uid + "-" + c.P.NextTradeNo++;
            resp.wxPayParam = new WxPayParam { appid = "", partnerid = "", prepayid = resp.tradeNo, noncestr = "", timestamp = Str(c.Now), sign = "" };
            resp.errorCode = ErrorCode.ERROR_OK;
            c.P.TradeOrders[resp.tradeNo] = resp;
            return resp;
        }

        private TradeOrderCheckResponse TradeOrderCheck(Ctx c, TradeOrderCheckRequest r)
        {
            TradeOrderCheckResponse resp = new TradeOrderCheckResponse { orderId = r.orderId ?? "", productId = r.productId ?? "", tradeNo = r.tradeNo ?? "" };
            string key = r.tradeNo ?? r.orderId;
            resp.errorCode = key != null && (c.P.TradeOrders.ContainsKey(key) || (r.orderId != null && c.P.TradeOrders.ContainsKey(r.orderId)))
                ? ErrorCode.ERROR_TRADE_ORDER_STATUS : ErrorCode.ERROR_TRADE_ORDER_NOT_FOUND;
            return resp;
        }

        /// <summary>
        /// The piggy bank opens only once bought, and no payment is ever confirmed.
        /// </summary>
        private TakePiggyDiamondResponse TakePiggyDiamond(Ctx c, TakePiggyDiamondRequest r)
        {
            PiggyData piggy = c.P.Misc.piggyData;
            TakePiggyDiamondResponse resp = new TakePiggyDiamondResponse { itemInfo = new ItemInfo { tid = Player.DiamondId, count = piggy.diamond } };
            if (piggy.purchasedCount <= 0)
            {
                resp.errorCode = ErrorCode.ERROR_PIGGY_NEED_TO_PAY;
                return resp;
            }
            resp.errorCode = ErrorCode.ERROR_OK;
            c.Give(new[] { new ItemInfo { tid = Player.DiamondId, count = piggy.diamond } });
            piggy.diamond = 0;
            piggy.purchasedCount -= 1;
            c.Log(LogType.LT_PiggyDataChanged, e => e.PiggyDataChanged = new PiggyDataChangedLog { piggyData = piggy });
            return resp;
        }

        /// <summary>
        /// The newbie gift pack's day moves on; the client shows the pack Class_rechargeoutletopen
        /// row 4 names, so the change is only sent when the tables have that row.
        /// </summary>
        private UpdateNgpDataResponse UpdateNgpData(Ctx c, UpdateNgpDataRequest r)
        {
            NgpData ngp = c.P.Misc.ngpData;
            if (c.Now >= ngp.nextUpdateTime)
            {
                ngp.nextUpdateTime = Player.NextMidnight(c.Now);
                if (T.Find<Class_rechargeoutletopen>(o => o.OutletID == 4) != null)
                {
                    c.Log(LogType.LT_NgpDataChanged, e => e.NgpDataChanged = new NgpDataChangedLog { ngpData = ngp });
                }
            }
            return new UpdateNgpDataResponse { errorCode = ErrorCode.ERROR_OK };
        }

        /// <summary>
        /// Special (guest) levels: the tables name none the server could hand out, so the list stays
        /// empty; once its time is past, the next look is due at the next midnight.
        /// </summary>
        private SpecialLevelUpdateResponse SpecialLevelUpdate(Ctx c, SpecialLevelUpdateRequest r)
        {
            SpecialLevelData spec = c.P.Special;
            if (c.Now >= spec.nextUpdateTime)
            {
                spec.nextUpdateTime = Player.NextMidnight(c.Now);
                c.Log(LogType.LT_SpecialLevelDataChanged, e => e.SpecialLevelDataChanged = new SpecialLevelDataChangedLog { specData = spec });
            }
            return new SpecialLevelUpdateResponse { errorCode = ErrorCode.ERROR_OK };
        }

        private PlaySlotMachineResponse PlaySlotMachine(Ctx c, PlaySlotMachineRequest r)
        {
            return new PlaySlotMachineResponse { errorCode = ErrorCode.ERROR_INVALID_SLOT_MACHINE_ID, slotMachId = r.slotMachId, useFree = r.useFree };
        }
    }
}
