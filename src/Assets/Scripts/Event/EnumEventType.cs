namespace Assets.Scripts.Event
{
    /// <summary>
    /// 游戏中按钮自定义事件类型  独立ET_Entity类型
    /// 2017.11.13
    /// </summary>
    public enum EnumEventType
    {
        /// <summary> 通关 </summary>
        ET_PASS_CUSTOMPASS = 1,
        /// <summary> 解锁烹饪物品 </summary>
        ET_UNLOCK_GOODS = 2,
        /// <summary> 升级操作层 </summary>
        ET_UP_OPRATIONFLOOR = 3,
        /// <summary> 通知关卡结束 </summary>
        ET_END_TASK = 4,
        /// <summary> 刷新节点 </summary>
        ET_REFRESH_TASK = 5,
        /// <summary> 节点状态改变 </summary>
        ET_TASKSTATE_CHANGE = 6,
        /// <summary> 残片数量发生变化 </summary>
        ET_DEBRIS_CHANGE = 7,
        ET_UPGRADE_KITCHEN_CHANGE = 8,
        /// <summary> 刷新红点状态 </summary>
        ET_REFRESH_RED = 9,

        /// <summary>
        /// Values 10 and 13 are not assigned. Every value is explicit, so a new entry needs a
        /// number no other member uses.
        /// </summary>
        ET_DUNGEONMAP_UPDATE = 11,//刷新副本地图界面
        ET_DUNGEONMAPRES_UPDATE = 12,

        ET_DUNGEONMAP_ENABLE = 14,
        ET_DUNGEONMAP_LOADPAGE = 15,

        ET_ROOKIE_FINISH = 16,

        ET_RESETUPBTNINLEVELWINDOW = 17,

        ET_MAPAD_UPDATE = 18,
        /// <summary>
        /// Scene and map events use the 500s and kitchen UI events the 600s. Keep new ids inside
        /// their block.
        /// </summary>
        ET_Scene_StatusChange = 500,//场景数据刷新
        ET_LogOut = 501,
        ET_LOADINGEND = 502,
        /// <summary>场景初始化结束</summary>
        ET_SCENEINITEND = 503,//场景初始化结束
        ET_PlayerClickEffect = 504,//点击特效
        /// <summary>客户对话关闭</summary>
        ET_DIALOGUECLOSED = 505,//对话界面关闭
        /// <summary>地图界面初始化结束</summary>
        ET_DUNGEONMAPINITEND =506,//地图界面初始化完成
        /// <summary>slider 解锁动画完成</summary>
        ET_SLIDERUNLOCKEND = 507,//地图解锁动画
        /// <summary>显示能量面板</summary>
        ET_SHOW_INFBTN = 508,//显示能量面板
        /// <summary>副本解锁动画事件</summary>
        ET_DUNGEON_STAGE_UNLOCKEND = 509,//副本解锁动画事件

        ET_KitchensOpen_End = 600,//主界面打开
        ET_KitchensCustomerCome = 601, //老顾客来了
        ET_KitchensTargetItemUpdate = 602,//目标物品数量更新
        ET_SpecialDataUpdate = 603,//关卡特殊信息状态
        ET_KitchensMainUIMaskAll = 604,  //不可点击状态
        ET_KitchensMainUiCatchSkillProp = 605,  //技能捕捉
        ET_EnergyGiftBtnShow = 606,  //能量回复按钮显示
        ET_KitchensToolsUnlockEffect = 607,//打开升级面板并解锁工具

        /// <summary>
        /// This is the only id in the 800 range.
        /// </summary>
        ET_AD_RESULT = 800,//最终广告结果（领取奖励）

        /// <summary>
        /// 1000 to 1004 form a block separate from the 2000s view events below.
        /// </summary>
        Log_in = 1000,//登陆事件接入
        Complete_registration = 1001,//完成注册
        Tutorial_completion = 1002,//引导完成
        Level_achieved = 1003,//成就等级到达
        Purchase = 1004,//购买-

        ShopView_ShowTip_Item = 2000,//商场界面物体显示tip

        Mail_LookDetail = 2001,//显示邮件详情
        Mail_ChangeItemData = 2002,//显示邮件详情
        Illstrutation_LookDetail = 2004,//显示图文详情
        Illstrutation_ChangeItemData = 2005,//显示图文详情
        Kitchens_OnkeySuccess = 2006,//后厨界面一键上菜显示信息
        Kitchens_UseGoods = 2007,//后厨界面使用技能道具
        Kitchens_ModeSpine = 2008,//后厨改了换模型
        Quest_RefreshView = 2009, //刷新今日任务界面
        LevUp = 2010,//手机升级了

        /// <summary>
        /// 2901 is listed between 2010 and 2011, so order does not follow value. Search the whole
        /// enum before reusing a number.
        /// </summary>
        HalloweenRankGiftRef = 2901, //刷新万圣节排行榜任务奖励
        EnterDungeonMap = 2011,//进入地图
        EnterMainScene = 2012,//进入商店
        OutoutShowEffect = 2013,//产出物品展示时触发一次

        S2DBuyObjFx = 2014,//购买二维物体时飘字

        Mall_DiamondViewReset = 2015,//重置商场钻石礼包界面
        Mall_TimeFavorableViewReset = 2016,//重置商场限时特惠界面
        Mall_GiftBoxReset = 2017,//重置商场角色礼物箱界面(配饰 衣服)

        QuitGameLevel = 2018,//退出关卡

        UnLockAreaObj = 2019,//解锁可点击二维物体

        ActionShowTipUnLockAreaObj = 2020,//解锁可点击二维物体s
        
        // 首充相关Dialog 监听 购买商品成功 (id为首充商品的id) 刷新首充面板购买按钮不可点击 分界面购买成功做的特殊显示
        ActionStartShowPay = 2021,


        /// <summary>
        /// The 4000s hold panel and data-change notices. 4006 and 4007 pair a page opening with its
        /// closing.
        /// </summary>
        CloseLoadingPanel = 4000,//关闭gamemanager初始化界面
        ShowSpecialGuest = 4001,//显示特殊顾客
        GameProgressStatusChange = 4002,//服务器主角进度数据发生变化
        ClientProgressStatusChange = 4009, //客户端角色创建数据发生变化
        NGP_DataChanged = 4003,//其他角色数据发生变化（平台服）
        Trade_OrderChanged = 4004, //交易部分中的订单变化
        Piggy_DataChanged = 4005, // 角色储蓄罐数据发生变化
        Advertisement_PageOnen = 4006, //广告界面打开
        Advertisement_PageClose = 4007, //广告界面关闭
        MaterialGoBadState = 4008, //材料变坏

        /// <summary>
        /// Audio ids begin at 5050, not 5000, and run to 5060 with no gaps.
        /// </summary>
        Audio_Enter_Hall = 5050,//进入大厅后的播放的音频
        Audio_Exsit_Hall = 5051,//退出大厅后播放的音频
        Audio_PlayGuestAudio = 5052,//播放角色音频
        Audio_PlayBtnClickAudio = 5053,//按钮特殊点击音频
        Audio_ChanllegeSuccess = 5054,//播放关卡成功音频
        Audio_ChanllegeFail = 5055,//播放关卡失败音频

        Audio_ChangeBGMVolume = 5056,//切换背景音乐大小
        Audio_PlayBGM = 5057,//播放背景音乐
        Audio_PauseBGM = 5058,//暂停背景音乐
        Audio_BGMFadeIn = 5059,//背景音乐淡入
        Audio_BGMFadeOut = 5060,//背景音乐淡出

        //新手教导
        Rookie_PowerDontEnough = 6000,//体力不足
        Rookie_LostGuestOnCant = 6001,//丢弃顾客 做不到
        Rookie_LostFoodOnCant = 6002,//丢弃 做不到
        Rookie_BreakFoodOnCant = 6003,//垃圾桶 做不到
        Rookie_UseItemOnCant = 6004, //技能道具不可使用
        Rookie_LoseShowAddTime = 6005,//丢弃后显示增加时间
        Rookie_LoseShowAddPeople = 6006,//丢弃后显示增加人物

        /// <summary>
        /// 6100 stands apart from the 6000 to 6006 rookie block.
        /// </summary>
        KitchensPanel_ReadyStart = 6100, //新后厨准备开始了
        // 游戏资源加载
        GameDataManager_DataReady = 8000,
        /// <summary>
        /// Loading ids skip 8005, 8008 to 8010 and 8012. Those numbers are free in this enum.
        /// </summary>
        LoadManager_LoadReady = 8001,
        DownLoadManager_ResReady = 8002,
        LuaManager_luaReady = 8003,
        DownLoadManager_Progress = 8004,
        SceneLoad_LoadReady = 8006,
        Load_EnterPercent = 8007,//进度值更新时通知阵营界面
        Game_StartNow = 8011,//开始游戏消息传递
        Game_LoginClickEnable = 8013,//开始游戏
        Game_ChangeWallLightMap = 8014,//改变墙壁图片

        Loading_ShowLoadWaring = 8015,//显示白屏遮罩
        Fmod_Init_Finish = 8016,//Fmod音频准备好
        Fmod_Start_Finish = 8017,//Fmod音频开始循环
        Login_ChangeToSelectAccount = 8018, //从输入账号进入账号选取界面
        Login_BindTypeChange = 8019,//账号登陆方式发生变化

        RookieMoviePlayEnd = 8020,//完成播放电影 开启tips3 和游戏时间

        LoadCGFouceTime = 8021, //加载cg的强制显示时间
        LoadLevelFouceTime = 8022,//加载关卡强制加载时间
        LoadStoryFouceTime = 8023,//加载cg和关卡强制显示时间结束

        CheckInAutoReady = 8024,//连续签到档位选取准备完成
        ResetUpgradeBuild = 8025,//升级建造完成重设

        /// <summary>
        /// Kitchen gameplay events use 9001 to 9008, apart from the 600s kitchen UI ids and the
        /// 2006 to 2008 kitchen view ids.
        /// </summary>
        Kitchen_Food_Melt = 9001,//食物融化
        Kitchen_Food_Burned = 9002,//食物烧坏
        Kitchen_Food_Discarded = 9003,//丢弃食物
        Kitchen_Client_Uncompleted = 9004,//丢弃顾客
        Kitchen_Item_Use = 9005,//使用技能和道具
        Kitchen_SpecialPropUse = 9006,//使用关卡特殊道具
        Kitchen_Item_UseCallBack = 9007,//使用技能和道具发回的 0 正确 1使用失败 订单不正确
        Kitchen_FoodFly_UseCallBack = 9008,//食物飞入使用后的效果

        /// <summary>
        /// 网络连接错误
        /// </summary>
        NetworkFailure = 10000,
        /// <summary>
        /// rpc请求错误(response不等于0)
        /// </summary>
        RpcFailure = 10001,
        /// <summary>
        /// 请求回调时发送异常
        /// </summary>
        RpcCallbackException = 10002,
        /// <summary>
        /// Red-point ids run from 11001 to 11013 without gaps.
        /// </summary>
        TipPointEmail = 11001,//邮件红点
        TipPointDailyQuest = 11002,//日常充值

        TipPointUpBuild = 11003,//建造成功完成红点
        TipPointAchieve = 11004,//成就红点

        TipPointSevenDay = 11005,//七天红点
        TipPointAdvert = 11006,//广告红点
        TipPointUpgrade = 11007,//升级红点
        TipPointHandbook = 11008,//图鉴红点

        TipPointShopButton = 11009,//商场红点

        TipPointHandbook_main = 11010, //图鉴的三大类
        TipPointHandbook_story = 11011,
        TipPointHandbook_customer = 11012,
        TipPointHandbook_food = 11013,

        StatItemReceived = 12001, //获取物品的统计
        /// <summary>
        /// 99998 and 99999 sit far above every other block, so new groups can go below them.
        /// </summary>
        ServerDataInit = 99998,
        ServerDataChange = 99999,
    }
}
