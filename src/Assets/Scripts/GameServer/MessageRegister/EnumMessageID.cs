namespace Assets.Scripts.GameServer.MessageRegister
{
    /// <summary>
    /// Message codes sent on the wire; both ends must agree, so never renumber an existing member.
    /// Codes mostly come in pairs: a C2S request followed by its S2C reply one higher, e.g.
    /// C2S_GameInit 0xa and S2C_GameInit 0xb. Some requests have no reply code (C2S_ReadMail,
    /// C2S_DelMailList, C2S_GetMailAward, C2S_SetKeyValue, C2S_GMMessage, C2S_Logout), and the
    /// values jump from 0x19 to 0x1b, from 0x1d to 0x65, from 0x84 to 0x8d and from 0xa2 to 0xa5.
    /// Do not reuse the skipped values, because a reused code would be read as a different message.
    /// New codes go after 0xd8.
    /// </summary>
    public enum EnumMessageID
    {
        /// <summary>
        /// 获取邮件列表
        /// </summary>
        C2S_GetMailList = 0x1,
        /// <summary>
        /// 获取邮件列表返回
        /// </summary>
        S2C_GetMailList = 0x2,
        /// <summary>
        /// 查看邮件
        /// </summary>
        C2S_ReadMail = 0x3,
        /// <summary>
        /// 删除邮件
        /// </summary>
        C2S_DelMailList = 0x4,
        /// <summary>
        /// 提取邮件附件
        /// </summary>
        C2S_GetMailAward = 0x5,
        /// <summary>
        /// 获取服务器列表请求
        /// </summary>
        C2S_GetServerList = 0x6,
        /// <summary>
        /// 获取服务器列表返回
        /// </summary>
        S2C_GetServerList = 0x7,
        /// <summary>
        /// 登录服务器
        /// </summary>
        C2S_LoginServer = 0x8,
        /// <summary>
        /// 登录服务器返回
        /// </summary>
        S2C_LoginServer = 0x9,

        /// <summary>
        /// 初始化游戏请求
        /// </summary>
        C2S_GameInit = 0xa,
        /// <summary>
        /// 初始化游戏请求返回
        /// </summary>
        S2C_GameInit = 0xb,



        /// <summary>
        /// 读取Keyvalue交换数据
        /// </summary>
        C2S_GetKeyValue = 0xc,
        /// <summary>
        /// 读取Keyvalue交换数据返回
        /// </summary>
        S2C_GetKeyValue = 0xd,
        /// <summary>
        /// 写Keyvalue交换数据
        /// </summary>
        C2S_SetKeyValue = 0xe,

        /// <summary>
        /// 接受SDK用户登录授权
        /// </summary>
        C2S_LoginSDK = 0xf,
        /// <summary>
        /// SDK用户登录授权返回
        /// </summary>
        S2C_LoginSDK = 0x10,

        /// <summary>
        /// 获取服务器版本
        /// </summary>
        C2S_GetServerVersion = 0x11,
        /// <summary>
        /// 获取服务器版本返回
        /// </summary>
        S2C_GetServerVersion = 0x12,

        /// <summary>
        /// 服务端确认订单请求
        /// </summary>
        C2S_CheckPayOrder = 0x13,
        /// <summary>
        /// 服务端确认订单返回
        /// </summary>
        S2C_CheckPayOrder = 0x14,

        /// <summary>
        /// 退出界面
        /// </summary>
        C2S_CompletelPanel = 0x15,
        /// <summary>
        /// 退出界面返回
        /// </summary>
        S2C_CompletelPanel = 0x16,

        /// <summary>
        /// 章节解锁请求
        /// </summary>
        C2S_ChapterUnlock = 0x17,
        /// <summary>
        /// 章节解锁返回
        /// </summary>
        S2C_ChapterUnlock = 0x18,

        /// <summary>
        /// 发送GM命令
        /// </summary>
        C2S_GMMessage = 0x19,

        /// <summary>
        /// 退出关卡请求
        /// </summary>
        C2S_QuitLevel = 0x1b,

        /// <summary>
        /// 退出关卡返回
        /// </summary>
        S2C_QuitLevel = 0x1c,

        /// <summary>
        /// 请求退出
        /// </summary>
        C2S_Logout = 0x1d,

        /// <summary>
        /// 解锁场景物体请求
        /// </summary>
        C2S_UnlockSceneObj = 0x65,
        /// <summary>
        /// 解锁场景物体返回
        /// </summary>
        S2C_UnlockSceneObj = 0x66,
        /// <summary>
        /// 替换场景物体请求
        /// </summary>
        C2S_ReplaceSceneObj = 0x67,
        /// <summary>
        /// 替换场景物体返回
        /// </summary>
        S2C_ReplaceSceneObj = 0x68,
        /// <summary>
        /// 获取场景数据信息
        /// </summary>
        C2S_GetAllObjInScene = 0x69,

        /// <summary>
        /// 获取场景数据信息返回
        /// </summary>
        S2C_GetAllObjInScene = 0x6a,

        /// <summary>
        /// 场景物体产出请求
        /// </summary>
        C2S_RewardOutPut = 0x6b,
        /// <summary>
        /// 场景物体产出返回
        /// </summary>
        S2C_RewardOutPut = 0x6c,
        /// <summary>
        /// 购买建筑请求
        /// </summary>
        C2S_BuyBuilding = 0x6d,
        /// <summary>
        /// 购买建筑返回
        /// </summary>
        S2C_BuyBuilding = 0x6e,
        /// <summary>
        /// 建筑升级请求
        /// </summary>
        C2S_UpgradeScene = 0x6f,
        /// <summary>
        /// 建筑升级返回
        /// </summary>
        S2C_UpgradeScene = 0x70,

        /// <summary>
        /// 地牢产出请求
        /// </summary>
        C2S_DungeonMap = 0x71,

        /// <summary>
        /// 地牢产出返回
        /// </summary>
        S2C_DungeonMap = 0x72,

        /// <summary>
        /// 进入关卡请求
        /// </summary>
        C2S_EnterLevel = 0x73,
        /// <summary>
        /// 进入关卡返回
        /// </summary>
        S2C_EnterLevel = 0x74,

        /// <summary>
        /// 厨具升级请求
        /// </summary>
        C2S_KitchenToolUpgrade = 0x75,
        /// <summary>
        /// 厨具升级返回
        /// </summary>
        S2C_KitchenToolUpgrade = 0x76,

        /// <summary>
        /// 关卡中电灯等效果更新请求
        /// </summary>
        C2S_UpdateOutPut = 0x77,

        /// <summary>
        /// 关卡中电灯效果更新返回
        /// </summary>
        S2C_UpdateOutPut = 0x78,

        /// <summary>
        /// 更新剩余生命请求
        /// </summary>
        C2S_UpdateHP = 0x79,
        /// <summary>
        /// 更新剩余生命
        /// </summary>
        S2C_UpdateHP = 0x7a,

        /// <summary>
        /// 厨具刀切分请求
        /// </summary>
        C2S_KitchenToolCutRibbon = 0x7b,

        /// <summary>
        /// 厨具刀切分请求返回
        /// </summary>
        S2C_KitchenToolCutRibbon = 0x7c,

        /// <summary>
        /// 每日任务领奖请求
        /// </summary>
        C2S_DailyQuestGetReward = 0x7d,
        /// <summary>
        /// 每日任务领奖返回
        /// </summary>
        S2C_DailyQuestGetReward = 0x7e,
        /// <summary>
        /// 成就任务领奖请求
        /// </summary>
        C2S_AchievementGetReward = 0x7f,
        /// <summary>
        /// 成就任务领奖返回
        /// </summary>
        S2C_AchievementGetReward = 0x80,
        /// <summary>
        /// 每日任务刷新请求
        /// </summary>
        C2S_DailyQuestUpdate = 0x81,

        /// <summary>
        /// 每日任务刷新返回
        /// </summary>
        S2C_DailyQuestUpdate = 0x82,

        /// <summary>
        /// 七日任务领取奖励请求
        /// </summary>
        C2S_SevenDayQuestGetReward = 0x83,

        /// <summary>
        /// 七日任务领取奖励返回
        /// </summary>
        S2C_SevenDayQuestGetReward = 0x84,

        /// <summary>
        /// 游戏签到请求
        /// </summary>
        C2S_SignIn = 0x8d,

        /// <summary>
        /// 游戏签到返回
        /// </summary>
        S2C_SignIn = 0x8e,
        /// <summary>
        /// 改变签到数据请求
        /// </summary>
        C2S_SignDataUpdate = 0x8f,

        /// <summary>
        /// 改变签到数据返回
        /// </summary>
        S2C_SignDataUpdate = 0x90,

        /// <summary>
        /// 读取邮件附件请求
        /// </summary>
        C2S_MailGetAttachment = 0x91,

        /// <summary>
        /// 邮箱读取返回
        /// </summary>
        S2C_MailGetAttachment = 0x92,

        /// <summary>
        /// 删除指定邮件
        /// </summary>
        C2S_MailDelete = 0x93,
        /// <summary>
        /// 删除指定邮件返回
        /// </summary>
        S2C_MailDelete = 0x94,
        /// <summary>
        /// 标记邮件为已读请求
        /// </summary>
        C2S_MailMarkAsRead = 0x95,

        /// <summary>
        /// 标记邮件为已读返回
        /// </summary>
        S2C_MailMarkAsRead = 0x96,

        /// <summary>
        /// 领取关卡礼包
        /// </summary>
        C2S_TakeLevelGift = 0x97,
        /// <summary>
        /// 领取关卡礼包
        /// </summary>
        S2C_TakeLevelGift = 0x98,
        /// <summary>
        /// 特殊关卡解锁
        /// </summary>
        C2S_SpecialLevelUpdate = 0x99,
        /// <summary>
        /// 特殊关卡解锁
        /// </summary>
        S2C_SpecialLevelUpdate = 0x9a,
        /// <summary>
        /// 章节选择
        /// </summary>
        C2S_ChapterSelect = 0x9b,
        /// <summary>
        /// 章节选择
        /// </summary>
        S2C_ChapterSelect = 0x9c,

        /// <summary>
        /// 玩家引导信息更新
        /// </summary>
        C2S_GuideInfoUpdate = 0x9d,
        /// <summary>
        /// 玩家引导信息更新返回
        /// </summary>
        S2C_GuideInfoUpdate = 0x9e,

        /// <summary>
        /// 关卡普通阶段解锁
        /// </summary>
        C2S_GameLevelPhaseUnlock = 0x9f,
        /// <summary>
        /// 关卡普通阶段解锁
        /// </summary>
        S2C_GameLevelPhaseUnlock = 0xa0,

        /// <summary>
        /// 关卡 隐藏客人解锁
        /// </summary>
        C2S_GameLevelSideUnlock = 0xa1,
        /// <summary>
        /// 关卡 隐藏客人解锁
        /// </summary>
        S2C_GameLevelSideUnlock = 0xa2,


        /// <summary>
        /// 关卡订单服务端生成
        /// </summary>
        C2S_OrderGenerate = 0xa5,
        /// <summary>
        ///关卡订单服务端生成
        /// </summary>
        S2C_OrderGenerate = 0xa6,

        /// <summary>
        ///关卡修改订单数据
        /// </summary>
        C2S_UpdateOrderData = 0xa7,
        /// <summary>
        ///关卡修改订单数据
        /// </summary>
        S2C_UpdateOrderData = 0xa8,

        /// <summary>
        /// 完成订单
        /// </summary>
        C2S_OrderComplete = 0xa9,

        /// <summary>
        /// 完成订单
        /// </summary>
        S2C_OrderComplete = 0xaa,

        /// <summary>
        /// 广告拒绝
        /// </summary>
        C2S_OrderReject = 0xab,
        /// <summary>
        /// 广告拒绝
        /// </summary>
        S2C_OrderReject = 0xac,

        /// <summary>
        /// 领取厨师大礼包奖励
        /// </summary>
        C2S_TakChefGift = 0xad,
        /// <summary>
        /// 领取厨师大礼包奖励返回
        /// </summary>
        S2C_TakChefGift = 0xae,

        /// <summary>
        /// 广告请求
        /// </summary>
        C2S_WatchAd = 0xaf,

        /// <summary>
        /// 广告返回
        /// </summary>
        S2C_WatchAd = 0xb0,

        /// <summary>
        /// 广告数据更新
        /// </summary>
        C2S_UpdateAdData = 0xb1,

        /// <summary>
        /// 广告数据更新返回
        /// </summary>
        S2C_UpdateAdData = 0xb2,

        /// <summary>
        /// 领取无限体力请求
        /// </summary>
        C2S_TakeInfinityHP = 0xb3,

        /// <summary>
        /// 领取无限体力返回
        /// </summary>
        S2C_TakeInfinityHP = 0xb4,

        /// <summary>
        /// 更新无限体力
        /// </summary>
        C2S_UpdateInfinityHP = 0xb5,

        /// <summary>
        /// 更新无限体力返回
        /// </summary>
        S2C_UpdateInfinityHP = 0xb6,

        /// <summary>
        /// 体力-判断上下限，后台恢复体力使用
        /// </summary>
        C2S_UpdateEnergyData = 0xb7,

        /// <summary>
        /// 体力-判断上下限，后台恢复体力使用
        /// </summary>
        S2C_UpdateEnergyData = 0xb8,

        /// <summary>
        ///关卡 隐藏客人解锁
        /// </summary>
        C2S_GameLevelCustomerUnlock = 0xb9,
        /// <summary>
        ///关卡 隐藏客人解锁
        /// </summary>
        S2C_GameLevelCustomerUnlock = 0xba,

        /// <summary>
        ///买好一个商品
        /// </summary>
        C2S_MallBuyGoods = 0xbb,

        /// <summary>
        ///买好一个商品
        /// </summary>
        S2C_MallBuyGoods = 0xbc,

        /// <summary>
        ///通知后端创建交易订单
        /// </summary>
        C2S_TradeOrderCreate = 0xbd,

        /// <summary>
        ///通知后端创建交易订单
        /// </summary>
        S2C_TradeOrderCreate = 0xbe,

        /// <summary>
        ///检查并完成一个交易订单
        /// </summary>
        C2S_TradeOrderCheck = 0xbf,

        /// <summary>
        ///检查并完成一个交易订单
        /// </summary>
        S2C_TradeOrderCheck = 0xc0,

        /// <summary>
        /// Mall data update request; its reply S2C_UpdateMallData is the next code, 0xc2.
        /// </summary>
        C2S_UpdateMallData = 0xc1,
        /// <summary>
        /// Reply to C2S_UpdateMallData, one above the request as in every other pair.
        /// </summary>
        S2C_UpdateMallData = 0xc2,

        /// <summary>
        /// Sale data update request; its reply is the next code, 0xc4.
        /// </summary>
        C2S_UpdateSaleData = 0xc3,
        /// <summary>
        /// Reply to C2S_UpdateSaleData.
        /// </summary>
        S2C_UpdateSaleData = 0xc4,

        /// <summary>
        ///完成小猪钱罐子钻石发放
        /// </summary>
        C2S_TakePiggyDiamond = 0xc5,

        /// <summary>
        /// Reply to C2S_TakePiggyDiamond, one above the request.
        /// </summary>
        S2C_TakePiggyDiamond = 0xc6,

        /// <summary>
        ///新手礼包状态更新
        /// </summary>
        C2S_UpdateNgpData = 0xc7,

        /// <summary>
        /// Reply to C2S_UpdateNgpData, one above the request.
        /// </summary>
        S2C_UpdateNgpData = 0xc8,

        /// <summary>
        ///解锁皮肤
        /// </summary>
        C2S_ShopObjectSkinUnlock = 0xc9,
        /// <summary>
        /// 返回解锁皮肤
        /// </summary>
        S2C_ShopObjectSkinUnlock = 0xca,

        /// <summary>
        /// 改变皮肤
        /// </summary>
        C2S_ShopObjectChangeSkin = 0xcb,
        /// <summary>
        /// 改变皮肤返回
        /// </summary>
        S2C_ShopObjectChangeSkin = 0xcc,

        /// <summary>
        /// 关卡使用道具
        /// </summary>
        C2S_GameLevelUseItem = 0xcd,
        /// <summary>
        /// 关卡使用道具返回
        /// </summary>
        S2C_GameLevelUseItem = 0xce,

        /// <summary>
        /// 当玩家切换后台或前台
        /// </summary>
        C2S_GameFocus = 0xcf,
        /// <summary>
        /// Reply to C2S_GameFocus, sent after the client moves to the background or foreground.
        /// </summary>
        S2C_GameFocus = 0xd0,

        /// <summary>
        /// 剧情完成奖励领取
        /// </summary>
        C2S_StoryFinish = 0xd1,

        /// <summary>
        /// 剧情完成奖励领取返回
        /// </summary>
        S2C_StoryFinish = 0xd2,

        /// <summary>
        /// 升级位置解锁
        /// </summary>
        C2S_UpgradeSlotUnlock = 0xd3,

        /// <summary>
        /// 升级位置解锁返回
        /// </summary>
        S2C_UpgradeSlotUnlock = 0xd4,

        /// <summary>
        /// 使用资源兑换道具
        /// </summary>
        C2S_RedeemItemByResource = 0xd5,

        /// <summary>
        /// 使用资源兑换道具返回
        /// </summary>
        S2C_RedeemItemByResource = 0xd6,

        /// <summary>
        /// 更新见面广告
        /// </summary>
        C2S_UpdateMapAd = 0xd7,
        /// <summary>
        /// 更新见面广告返回
        /// </summary>
        S2C_UpdateMapAd = 0xd8
    }
}
