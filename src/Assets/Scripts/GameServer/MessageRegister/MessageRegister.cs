/*
 * Registers one command class per ENetMsgType member with ServerManager by calling RegisterCommand
 * with the member cast to int and a System.Type. Each Type is found by reflection from a full
 * class name written as a string, so the compiler never checks these names. Most features register
 * two entries, the C2S class and then the S2C class, each under its own enum member. A few
 * features register only a C2S entry. MessageRegister keeps no state, and every call goes to the
 * ServerManager returned by TSingle<ServerManager>.Instance at that moment.
 */
using System;
using Assets.Scripts.GameServer.Content.AchievementGetReward;
using Assets.Scripts.GameServer.Content.BuyBuilding;
using Assets.Scripts.GameServer.Content.ChapterSelect;
using Assets.Scripts.GameServer.Content.ChapterUnlock;
using Assets.Scripts.GameServer.Content.CheckPayOrder;
using Assets.Scripts.GameServer.Content.CompletelPanel;
using Assets.Scripts.GameServer.Content.DailyQuestGetReward;
using Assets.Scripts.GameServer.Content.DailyQuestUpdate;
using Assets.Scripts.GameServer.Content.DelMailList;
using Assets.Scripts.GameServer.Content.DungeonMap;
using Assets.Scripts.GameServer.Content.EnterLevel;
using Assets.Scripts.GameServer.Content.GameFocus;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock;
using Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock;
using Assets.Scripts.GameServer.Content.GameLevelSideUnlock;
using Assets.Scripts.GameServer.Content.GameLevelUseItem;
using Assets.Scripts.GameServer.Content.GetAllObjInScene;
using Assets.Scripts.GameServer.Content.GetKeyValue;
using Assets.Scripts.GameServer.Content.GetMailAward;
using Assets.Scripts.GameServer.Content.GetMailList;
using Assets.Scripts.GameServer.Content.GetServerList;
using Assets.Scripts.GameServer.Content.GetServerVersion;
using Assets.Scripts.GameServer.Content.GMMessage;
using Assets.Scripts.GameServer.Content.GuideInfoUpdate;
using Assets.Scripts.GameServer.Content.KitchenToolCutRibbon;
using Assets.Scripts.GameServer.Content.KitchenToolUpgrade;
using Assets.Scripts.GameServer.Content.LoginSDK;
using Assets.Scripts.GameServer.Content.LoginServer;
using Assets.Scripts.GameServer.Content.Logout;
using Assets.Scripts.GameServer.Content.MailDelete;
using Assets.Scripts.GameServer.Content.MailGetAttachment;
using Assets.Scripts.GameServer.Content.MailMarkAsRead;
using Assets.Scripts.GameServer.Content.MallBuyGoods;
using Assets.Scripts.GameServer.Content.OrderComplete;
using Assets.Scripts.GameServer.Content.OrderGenerate;
using Assets.Scripts.GameServer.Content.OrderReject;
using Assets.Scripts.GameServer.Content.QuitLevel;
using Assets.Scripts.GameServer.Content.ReplaceSceneObj;
using Assets.Scripts.GameServer.Content.RewardOutPut;
using Assets.Scripts.GameServer.Content.SetKeyValue;
using Assets.Scripts.GameServer.Content.SevenDayQuestGetReward;
using Assets.Scripts.GameServer.Content.SignDataUpdate;
using Assets.Scripts.GameServer.Content.SignIn;
using Assets.Scripts.GameServer.Content.SpecialLevelUpdate;
using Assets.Scripts.GameServer.Content.StoryFinish;
using Assets.Scripts.GameServer.Content.TakChefGift;
using Assets.Scripts.GameServer.Content.TakeInfinityHP;
using Assets.Scripts.GameServer.Content.TakeLevelGift;
using Assets.Scripts.GameServer.Content.TakePiggyDiamond;
using Assets.Scripts.GameServer.Content.TradeOrderCheck;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer.Content.UnlockSceneObj;
using Assets.Scripts.GameServer.Content.UpdateAdData;
using Assets.Scripts.GameServer.Content.UpdateEnergyData;
using Assets.Scripts.GameServer.Content.UpdateHP;
using Assets.Scripts.GameServer.Content.UpdateInfinityHP;
using Assets.Scripts.GameServer.Content.UpdateMallData;
using Assets.Scripts.GameServer.Content.UpdateMapAd;
using Assets.Scripts.GameServer.Content.UpdateNgpData;
using Assets.Scripts.GameServer.Content.UpdateOrderData;
using Assets.Scripts.GameServer.Content.UpdateOutPut;
using Assets.Scripts.GameServer.Content.UpdateSaleData;
using Assets.Scripts.GameServer.Content.UpgradeScene;
using Assets.Scripts.GameServer.Content.WatchAd;

namespace Assets.Scripts.GameServer.MessageRegister
{
    /// <summary>
    /// Has no fields and no constructor logic. Init is its only member, so each instance makes the
    /// same sequence of RegisterCommand calls.
    /// </summary>
    class MessageRegister
    {
        /// <summary>
        /// Makes one RegisterCommand call per message number, with each feature's C2S entry before
        /// its S2C entry. Type.GetType(string) with no assembly part in the name searches only the
        /// calling assembly and the core library. It is case-sensitive, and it returns null rather
        /// than throwing when nothing matches. A renamed or moved Command class therefore still
        /// compiles and only shows up here at run time, and what RegisterCommand does with a null
        /// Type is decided inside ServerManager. Init returns nothing, so its caller cannot tell
        /// whether any lookup failed.
        /// </summary>
        public void Init()
        {

            //GetMailList
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GET_MAIL_LIST, Type.GetType("Assets.Scripts.GameServer.Content.GetMailList.Command_C2S_GetMailList"));
            // The S2C string reuses the C2S line's namespace and changes only the direction tag in
            // the class name. Every pair below keeps the namespace segment and the class suffix
            // identical, following Command_<tag>_<Feature>. Adding a pair means copying two lines
            // and changing the enum member, namespace segment and class name in both.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GET_MAIL_LIST, Type.GetType("Assets.Scripts.GameServer.Content.GetMailList.Command_S2C_GetMailList"));
            //ReadMail
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_READ_MAIL, Type.GetType("Assets.Scripts.GameServer.Content.ReadMail.Command_C2S_ReadMail"));
            //DelMailList
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_DEL_MAIL_LIST, Type.GetType("Assets.Scripts.GameServer.Content.DelMailList.Command_C2S_DelMailList"));
            //GetMailAward
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GET_MAIL_AWARD, Type.GetType("Assets.Scripts.GameServer.Content.GetMailAward.Command_C2S_GetMailAward"));
            //GetServerList
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GET_SERVER_LIST, Type.GetType("Assets.Scripts.GameServer.Content.GetServerList.Command_C2S_GetServerList"));
            // The three features between GetMailList and here (ReadMail, DelMailList and
            // GetMailAward) each register a C2S type only. No S2C number is bound for them in this
            // method. GetServerList returns to the two-line pattern.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GET_SERVER_LIST, Type.GetType("Assets.Scripts.GameServer.Content.GetServerList.Command_S2C_GetServerList"));
            //LoginServer
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_LOGIN_SERVER, Type.GetType("Assets.Scripts.GameServer.Content.LoginServer.Command_C2S_LoginServer"));
            // The class named in this string must be compiled into the same assembly as
            // MessageRegister. The name carries no assembly qualifier, so Type.GetType looks
            // nowhere else except the core library.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_LOGIN_SERVER, Type.GetType("Assets.Scripts.GameServer.Content.LoginServer.Command_S2C_LoginServer"));
            //GameInit
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GAME_INIT, Type.GetType("Assets.Scripts.GameServer.Content.GameInit.Command_C2S_GameInit"));
            // The (int) cast passes the enum member's underlying number. RegisterCommand therefore
            // sees only that integer, and two enum members with the same numeric value would reach
            // it as the same key.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GAME_INIT, Type.GetType("Assets.Scripts.GameServer.Content.GameInit.Command_S2C_GameInit"));
            //GetKeyValue
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GET_KEY_VALUE, Type.GetType("Assets.Scripts.GameServer.Content.GetKeyValue.Command_C2S_GetKeyValue"));
            // GetKeyValue is bound in both directions. SetKeyValue, registered next, has only its
            // C2S member bound, so PT_S2C_SET_KEY_VALUE gets no class from this method.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GET_KEY_VALUE, Type.GetType("Assets.Scripts.GameServer.Content.GetKeyValue.Command_S2C_GetKeyValue"));
            //SetKeyValue
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_SET_KEY_VALUE, Type.GetType("Assets.Scripts.GameServer.Content.SetKeyValue.Command_C2S_SetKeyValue"));
            //LoginSDK
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_LOGIN_SDK, Type.GetType("Assets.Scripts.GameServer.Content.LoginSDK.Command_C2S_LoginSDK"));
            // LoginSDK and LoginServer use separate enum members and separate namespaces under
            // Content. Each has its own C2S and S2C classes rather than sharing one.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_LOGIN_SDK, Type.GetType("Assets.Scripts.GameServer.Content.LoginSDK.Command_S2C_LoginSDK"));
            //GetServerVersion
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GET_SERVER_VERSION, Type.GetType("Assets.Scripts.GameServer.Content.GetServerVersion.Command_C2S_GetServerVersion"));
            // All reflection lookups for these names happen here, one Type.GetType call per
            // registered number. They are repeated only if Init is called again.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GET_SERVER_VERSION, Type.GetType("Assets.Scripts.GameServer.Content.GetServerVersion.Command_S2C_GetServerVersion"));
            //CheckPayOrder
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_CHECK_PAY_ORDER, Type.GetType("Assets.Scripts.GameServer.Content.CheckPayOrder.Command_C2S_CheckPayOrder"));
            // CheckPayOrder is its own pair. It is separate from the TradeOrderCreate and
            // TradeOrderCheck pairs near the end, which have their own members and namespaces.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_CHECK_PAY_ORDER, Type.GetType("Assets.Scripts.GameServer.Content.CheckPayOrder.Command_S2C_CheckPayOrder"));
            //CompletelPanel
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_COMPLETEL_PANEL, Type.GetType("Assets.Scripts.GameServer.Content.CompletelPanel.Command_C2S_CompletelPanel"));
            // The lookup is case-sensitive and exact, so the string must carry the class spelling
            // CompletelPanel as it stands in both the namespace segment and the class name.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_COMPLETEL_PANEL, Type.GetType("Assets.Scripts.GameServer.Content.CompletelPanel.Command_S2C_CompletelPanel"));
            //ChapterUnlock
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_CHAPTER_UNLOCK, Type.GetType("Assets.Scripts.GameServer.Content.ChapterUnlock.Command_C2S_ChapterUnlock"));
            // ChapterUnlock and ChapterSelect, registered further down, are bound under different
            // enum members and go to different classes.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_CHAPTER_UNLOCK, Type.GetType("Assets.Scripts.GameServer.Content.ChapterUnlock.Command_S2C_ChapterUnlock"));
            //GMMessage
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GM_MESSAGE, Type.GetType("Assets.Scripts.GameServer.Content.GMMessage.Command_C2S_GMMessage"));
            //QuitLevel
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_QUIT_LEVEL, Type.GetType("Assets.Scripts.GameServer.Content.QuitLevel.Command_C2S_QuitLevel"));
            // GMMessage, just above, registers only a C2S type. QuitLevel binds both directions,
            // and its members are distinct from EnterLevel's, which are registered later.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_QUIT_LEVEL, Type.GetType("Assets.Scripts.GameServer.Content.QuitLevel.Command_S2C_QuitLevel"));
            //Logout
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_LOGOUT, Type.GetType("Assets.Scripts.GameServer.Content.Logout.Command_C2S_Logout"));
            //UnlockSceneObj
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UNLOCK_SCENEOBJ, Type.GetType("Assets.Scripts.GameServer.Content.UnlockSceneObj.Command_C2S_UnlockSceneObj"));
            // Logout, just above, registers only its C2S type. The enum member writes SCENEOBJ as
            // one word while the class uses SceneObj, and the string must follow the class
            // spelling, not the enum's.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UNLOCK_SCENEOBJ, Type.GetType("Assets.Scripts.GameServer.Content.UnlockSceneObj.Command_S2C_UnlockSceneObj"));
            //ReplaceSceneObj
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_REPLACE_SCENEOBJ, Type.GetType("Assets.Scripts.GameServer.Content.ReplaceSceneObj.Command_C2S_ReplaceSceneObj"));
            // Uses the same SceneObj class spelling as the unlock pair but its own enum members,
            // so each number gets its own class.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_REPLACE_SCENEOBJ, Type.GetType("Assets.Scripts.GameServer.Content.ReplaceSceneObj.Command_S2C_ReplaceSceneObj"));
            //GetAllObjInScene
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GET_ALL_OBJ_IN_SCENE, Type.GetType("Assets.Scripts.GameServer.Content.GetAllObjInScene.Command_C2S_GetAllObjInScene"));
            // The enum member GET_ALL_OBJ_IN_SCENE splits every word, while the class joins them
            // as GetAllObjInScene. Only the class form matters to the string lookup.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GET_ALL_OBJ_IN_SCENE, Type.GetType("Assets.Scripts.GameServer.Content.GetAllObjInScene.Command_S2C_GetAllObjInScene"));
            //RewardOutPut
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_REWARD_OUT_PUT, Type.GetType("Assets.Scripts.GameServer.Content.RewardOutPut.Command_C2S_RewardOutPut"));
            // The enum writes REWARD_OUT_PUT as three words, whereas the later UPDATE_OUTPUT
            // member writes OUTPUT as one. Both class names use OutPut, so the strings follow the
            // classes, not the enum members.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_REWARD_OUT_PUT, Type.GetType("Assets.Scripts.GameServer.Content.RewardOutPut.Command_S2C_RewardOutPut"));
            //BuyBuilding
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_BUY_BUILDING, Type.GetType("Assets.Scripts.GameServer.Content.BuyBuilding.Command_C2S_BuyBuilding"));
            // BuyBuilding follows the standard pair. A null result for either string would be
            // handed straight to RegisterCommand, since no check is made here.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_BUY_BUILDING, Type.GetType("Assets.Scripts.GameServer.Content.BuyBuilding.Command_S2C_BuyBuilding"));

            //UpgradeScene
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPGRADE_SCENE, Type.GetType("Assets.Scripts.GameServer.Content.UpgradeScene.Command_C2S_UpgradeScene"));
            // The blank lines between groups only separate features visually. Each RegisterCommand
            // call here takes its arguments independently of the calls before it.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPGRADE_SCENE, Type.GetType("Assets.Scripts.GameServer.Content.UpgradeScene.Command_S2C_UpgradeScene"));

            //DungeonMap
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_DUNGEON_MAP, Type.GetType("Assets.Scripts.GameServer.Content.DungeonMap.Command_C2S_DungeonMap"));
            // DungeonMap binds both directions under its own namespace segment, which matches its
            // class suffix exactly.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_DUNGEON_MAP, Type.GetType("Assets.Scripts.GameServer.Content.DungeonMap.Command_S2C_DungeonMap"));

            //EnterLevel
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_ENTER_LEVEL, Type.GetType("Assets.Scripts.GameServer.Content.EnterLevel.Command_C2S_EnterLevel"));
            // EnterLevel's members are separate numbers from QuitLevel's, registered earlier, so
            // the two features never share a class.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_ENTER_LEVEL, Type.GetType("Assets.Scripts.GameServer.Content.EnterLevel.Command_S2C_EnterLevel"));
            //KitchenToolUpgrade
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_KITCHENTOOL_UPGRADE, Type.GetType("Assets.Scripts.GameServer.Content.KitchenToolUpgrade.Command_C2S_KitchenToolUpgrade"));
            // The enum writes KITCHENTOOL as one word while the class uses KitchenTool. The string
            // follows the class.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_KITCHENTOOL_UPGRADE, Type.GetType("Assets.Scripts.GameServer.Content.KitchenToolUpgrade.Command_S2C_KitchenToolUpgrade"));
            //UpdateOutPut
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_OUTPUT, Type.GetType("Assets.Scripts.GameServer.Content.UpdateOutPut.Command_C2S_UpdateOutPut"));
            // UpdateOutPut uses the enum member UPDATE_OUTPUT but the class spelling OutPut, the
            // same class spelling used by RewardOutPut.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_OUTPUT, Type.GetType("Assets.Scripts.GameServer.Content.UpdateOutPut.Command_S2C_UpdateOutPut"));

            //UpdateHP
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATEHP, Type.GetType("Assets.Scripts.GameServer.Content.UpdateHP.Command_C2S_UpdateHP"));
            // The enum member UPDATEHP has no separator. It is a different number from the
            // TAKE_INFINITY_HP and UPDATE_INFINITY_HP members registered later, each with its own
            // classes.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATEHP, Type.GetType("Assets.Scripts.GameServer.Content.UpdateHP.Command_S2C_UpdateHP"));

            //KitchenToolCutRibbon
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_KITCHENTOOL_CUTRIBBON, Type.GetType("Assets.Scripts.GameServer.Content.KitchenToolCutRibbon.Command_C2S_KitchenToolCutRibbon"));
            // Shares the KITCHENTOOL prefix with the upgrade pair above but has its own members
            // and its own KitchenToolCutRibbon namespace.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_KITCHENTOOL_CUTRIBBON, Type.GetType("Assets.Scripts.GameServer.Content.KitchenToolCutRibbon.Command_S2C_KitchenToolCutRibbon"));

            //DailyQuestGetReward
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_DAILY_QUEST_GET_REWARD, Type.GetType("Assets.Scripts.GameServer.Content.DailyQuestGetReward.Command_C2S_DailyQuestGetReward"));
            // DailyQuestGetReward and DailyQuestUpdate, two entries later, are separate pairs,
            // each bound under its own enum members.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_DAILY_QUEST_GET_REWARD, Type.GetType("Assets.Scripts.GameServer.Content.DailyQuestGetReward.Command_S2C_DailyQuestGetReward"));

            //AchievementGetReward
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_ACHIEVEMENT_GET_REWARD, Type.GetType("Assets.Scripts.GameServer.Content.AchievementGetReward.Command_C2S_AchievementGetReward"));
            // AchievementGetReward follows the standard pair, with the namespace segment and class
            // suffix spelled identically.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_ACHIEVEMENT_GET_REWARD, Type.GetType("Assets.Scripts.GameServer.Content.AchievementGetReward.Command_S2C_AchievementGetReward"));

            //DailyQuestUpdate
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_DAILY_QUEST_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.DailyQuestUpdate.Command_C2S_DailyQuestUpdate"));
            // DailyQuestUpdate binds both directions. A name mismatch in either string would
            // surface only as a null Type at this call.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_DAILY_QUEST_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.DailyQuestUpdate.Command_S2C_DailyQuestUpdate"));

            //SevenDayQuestGetReward
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_SEVEN_DAY_QUEST_GET_REWARD, Type.GetType("Assets.Scripts.GameServer.Content.SevenDayQuestGetReward.Command_C2S_SevenDayQuestGetReward"));
            // SevenDayQuestGetReward has its own pair of numbers and is separate from the daily
            // quest pairs above.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_SEVEN_DAY_QUEST_GET_REWARD, Type.GetType("Assets.Scripts.GameServer.Content.SevenDayQuestGetReward.Command_S2C_SevenDayQuestGetReward"));

            //SignIn
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_SIGN_IN, Type.GetType("Assets.Scripts.GameServer.Content.SignIn.Command_C2S_SignIn"));
            // SignIn and SignDataUpdate, registered next, are separate features with separate enum
            // members and classes.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_SIGN_IN, Type.GetType("Assets.Scripts.GameServer.Content.SignIn.Command_S2C_SignIn"));

            //SignDataUpdate
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_SIGN_DATA_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.SignDataUpdate.Command_C2S_SignDataUpdate"));
            // SignDataUpdate follows the standard two-line pattern, with namespace and class
            // suffix matching.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_SIGN_DATA_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.SignDataUpdate.Command_S2C_SignDataUpdate"));

            //MailGetAttachment
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_MAIL_GET_ATTACHMENT, Type.GetType("Assets.Scripts.GameServer.Content.MailGetAttachment.Command_C2S_MailGetAttachment"));
            // MailGetAttachment is bound in both directions. GetMailAward, registered near the
            // top, has only a C2S entry and uses a different number and class.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_MAIL_GET_ATTACHMENT, Type.GetType("Assets.Scripts.GameServer.Content.MailGetAttachment.Command_S2C_MailGetAttachment"));

            //MailDelete 
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_MAIL_DELETE, Type.GetType("Assets.Scripts.GameServer.Content.MailDelete.Command_C2S_MailDelete"));
            // MailDelete binds both directions under numbers distinct from DelMailList's, which
            // has only a C2S entry above.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_MAIL_DELETE, Type.GetType("Assets.Scripts.GameServer.Content.MailDelete.Command_S2C_MailDelete"));

            //MailMarkAsRead
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_MAIL_MARK_AS_READ, Type.GetType("Assets.Scripts.GameServer.Content.MailMarkAsRead.Command_C2S_MailMarkAsRead"));
            // MailMarkAsRead binds both directions under numbers distinct from ReadMail's, which
            // is bound for C2S only near the top.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_MAIL_MARK_AS_READ, Type.GetType("Assets.Scripts.GameServer.Content.MailMarkAsRead.Command_S2C_MailMarkAsRead"));

            //TakeLevelGift
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_TAKE_LEVEL_GIFT, Type.GetType("Assets.Scripts.GameServer.Content.TakeLevelGift.Command_C2S_TakeLevelGift"));
            // TakeLevelGift follows the standard pair. The two blank lines after it carry no
            // meaning.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_TAKE_LEVEL_GIFT, Type.GetType("Assets.Scripts.GameServer.Content.TakeLevelGift.Command_S2C_TakeLevelGift"));


            //SpecialLevelUpdate
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_SPECIAL_LEVEL_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.SpecialLevelUpdate.Command_C2S_SpecialLevelUpdate"));
            // SpecialLevelUpdate binds both directions, with its namespace segment and class
            // suffix spelled the same.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_SPECIAL_LEVEL_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.SpecialLevelUpdate.Command_S2C_SpecialLevelUpdate"));
            
            //ChapterSelect
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_CHAPTER_SELECT, Type.GetType("Assets.Scripts.GameServer.Content.ChapterSelect.Command_C2S_ChapterSelect"));
            // ChapterSelect uses members distinct from CHAPTER_UNLOCK's, so the two chapter
            // features map to different classes.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_CHAPTER_SELECT, Type.GetType("Assets.Scripts.GameServer.Content.ChapterSelect.Command_S2C_ChapterSelect"));
            
            //GuideInfoUpdate
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GUIDE_INFO_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.GuideInfoUpdate.Command_C2S_GuideInfoUpdate"));
            // GuideInfoUpdate follows the standard pair of C2S then S2C.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GUIDE_INFO_UPDATE, Type.GetType("Assets.Scripts.GameServer.Content.GuideInfoUpdate.Command_S2C_GuideInfoUpdate"));
            
            //GameLevelPhaseUnlock
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GAME_LEVEL_PHASE_UNLOCK, Type.GetType("Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock.Command_C2S_GameLevelPhaseUnlock"));
            // GameLevelPhaseUnlock, GameLevelSideUnlock and GameLevelCustomerUnlock are three
            // separate pairs, each with its own namespace.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GAME_LEVEL_PHASE_UNLOCK, Type.GetType("Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock.Command_S2C_GameLevelPhaseUnlock"));

            //GameLevelSideUnlock
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GAME_LEVEL_SIDE_UNLOCK, Type.GetType("Assets.Scripts.GameServer.Content.GameLevelSideUnlock.Command_C2S_GameLevelSideUnlock"));
            // GameLevelSideUnlock follows the standard pair, with the class suffix equal to the
            // namespace segment.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GAME_LEVEL_SIDE_UNLOCK, Type.GetType("Assets.Scripts.GameServer.Content.GameLevelSideUnlock.Command_S2C_GameLevelSideUnlock"));
            
            //OrderGenerate
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_ORDER_GENERATE, Type.GetType("Assets.Scripts.GameServer.Content.OrderGenerate.Command_C2S_OrderGenerate"));
            // OrderGenerate, UpdateOrderData, OrderComplete and OrderReject are four separate
            // pairs, each bound to its own classes.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_ORDER_GENERATE, Type.GetType("Assets.Scripts.GameServer.Content.OrderGenerate.Command_S2C_OrderGenerate"));

            //UpdateOrderData
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_ORDER_DATA, Type.GetType("Assets.Scripts.GameServer.Content.UpdateOrderData.Command_C2S_UpdateOrderData"));
            // UpdateOrderData binds both directions. Its numbers are distinct from the
            // CheckPayOrder and TradeOrder members.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_ORDER_DATA, Type.GetType("Assets.Scripts.GameServer.Content.UpdateOrderData.Command_S2C_UpdateOrderData"));

            //OrderComplete
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_ORDER_COMPLETE, Type.GetType("Assets.Scripts.GameServer.Content.OrderComplete.Command_C2S_OrderComplete"));
            // OrderComplete follows the standard pair of C2S then S2C.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_ORDER_COMPLETE, Type.GetType("Assets.Scripts.GameServer.Content.OrderComplete.Command_S2C_OrderComplete"));

            //OrderReject
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_ORDER_REJECT, Type.GetType("Assets.Scripts.GameServer.Content.OrderReject.Command_C2S_OrderReject"));
            // OrderReject follows the standard pair with matching namespace and class suffix.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_ORDER_REJECT, Type.GetType("Assets.Scripts.GameServer.Content.OrderReject.Command_S2C_OrderReject"));

            //TakChefGift
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_TAKE_CHEF_GIFT, Type.GetType("Assets.Scripts.GameServer.Content.TakChefGift.Command_C2S_TakChefGift"));
            // The enum members spell TAKE_CHEF_GIFT, but the string keeps TakChefGift in both the
            // namespace segment and the class name. The lookup needs that class spelling exactly.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_TAKE_CHEF_GIFT, Type.GetType("Assets.Scripts.GameServer.Content.TakChefGift.Command_S2C_TakChefGift"));

            //WatchAd
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_WATCH_AD, Type.GetType("Assets.Scripts.GameServer.Content.WatchAd.Command_C2S_WatchAd"));
            // WatchAd binds both directions. It is separate from the UpdateAdData and UpdateMapAd
            // pairs.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_WATCH_AD, Type.GetType("Assets.Scripts.GameServer.Content.WatchAd.Command_S2C_WatchAd"));

            //UpdateAdData
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_AD_DATA, Type.GetType("Assets.Scripts.GameServer.Content.UpdateAdData.Command_C2S_UpdateAdData"));
            // UpdateAdData and UpdateMapAd, the last registration, are distinct pairs with their
            // own enum members.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_AD_DATA, Type.GetType("Assets.Scripts.GameServer.Content.UpdateAdData.Command_S2C_UpdateAdData"));

            //TakeInfinityHP
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_TAKE_INFINITY_HP, Type.GetType("Assets.Scripts.GameServer.Content.TakeInfinityHP.Command_C2S_TakeInfinityHP"));
            // TakeInfinityHP and UpdateInfinityHP, registered next, are separate pairs, and
            // neither shares a number with UPDATEHP.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_TAKE_INFINITY_HP, Type.GetType("Assets.Scripts.GameServer.Content.TakeInfinityHP.Command_S2C_TakeInfinityHP"));

            //UpdateInfinityHP
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_INFINITY_HP, Type.GetType("Assets.Scripts.GameServer.Content.UpdateInfinityHP.Command_C2S_UpdateInfinityHP"));
            // UpdateInfinityHP follows the standard pair of C2S then S2C.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_INFINITY_HP, Type.GetType("Assets.Scripts.GameServer.Content.UpdateInfinityHP.Command_S2C_UpdateInfinityHP"));

            //UpdateEnergyData
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_ENERGY_DATA, Type.GetType("Assets.Scripts.GameServer.Content.UpdateEnergyData.Command_C2S_UpdateEnergyData"));
            // UpdateEnergyData binds both directions with matching namespace and class suffix.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_ENERGY_DATA, Type.GetType("Assets.Scripts.GameServer.Content.UpdateEnergyData.Command_S2C_UpdateEnergyData"));

            //GameLevelCustomerUnlock
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GAME_LEVEL_CUSTOMER_UNLOCK,Type.GetType("Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock.Command_C2S_GameLevelCustomerUnlock"));
            // GameLevelCustomerUnlock follows the same pattern. Whitespace differences in these
            // calls do not change the arguments passed.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GAME_LEVEL_CUSTOMER_UNLOCK,Type.GetType("Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock.Command_S2C_GameLevelCustomerUnlock"));
            
            //MallBuyGoods
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_MALL_BUY_GOODS,Type.GetType("Assets.Scripts.GameServer.Content.MallBuyGoods.Command_C2S_MallBuyGoods"));
            // MallBuyGoods and UpdateMallData, a few entries later, are separate pairs, each bound
            // to its own classes.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_MALL_BUY_GOODS,Type.GetType("Assets.Scripts.GameServer.Content.MallBuyGoods.Command_S2C_MallBuyGoods"));
            
            //TradeOrderCreate
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_TRADE_ORDER_CREATE,Type.GetType("Assets.Scripts.GameServer.Content.TradeOrderCreate.Command_C2S_TradeOrderCreate"));
            // TradeOrderCreate and TradeOrderCheck, registered next, are separate pairs, and
            // neither shares a member with CheckPayOrder.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_TRADE_ORDER_CREATE,Type.GetType("Assets.Scripts.GameServer.Content.TradeOrderCreate.Command_S2C_TradeOrderCreate"));

            //TradeOrderCheck
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_TRADE_ORDER_CHECK,Type.GetType("Assets.Scripts.GameServer.Content.TradeOrderCheck.Command_C2S_TradeOrderCheck"));
            // TradeOrderCheck follows the standard pair of C2S then S2C.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_TRADE_ORDER_CHECK,Type.GetType("Assets.Scripts.GameServer.Content.TradeOrderCheck.Command_S2C_TradeOrderCheck"));

            //UpdateMallData
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_MALL_DATA,Type.GetType("Assets.Scripts.GameServer.Content.UpdateMallData.Command_C2S_UpdateMallData"));
            // UpdateMallData binds both directions under members distinct from MALL_BUY_GOODS.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_MALL_DATA,Type.GetType("Assets.Scripts.GameServer.Content.UpdateMallData.Command_S2C_UpdateMallData"));
            
            //UpdateSaleData
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_SALE_DATA,Type.GetType("Assets.Scripts.GameServer.Content.UpdateSaleData.Command_C2S_UpdateSaleData"));
            // UpdateSaleData follows the standard pair with matching namespace and class suffix.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_SALE_DATA,Type.GetType("Assets.Scripts.GameServer.Content.UpdateSaleData.Command_S2C_UpdateSaleData"));

            //TakePiggyDiamond
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_TAKE_PIGGY_DIAMOND,Type.GetType("Assets.Scripts.GameServer.Content.TakePiggyDiamond.Command_C2S_TakePiggyDiamond"));
            // TakePiggyDiamond follows the standard pair of C2S then S2C.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_TAKE_PIGGY_DIAMOND,Type.GetType("Assets.Scripts.GameServer.Content.TakePiggyDiamond.Command_S2C_TakePiggyDiamond"));
            
            //UpdateNgpData
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_NGP_DATA,Type.GetType("Assets.Scripts.GameServer.Content.UpdateNgpData.Command_C2S_UpdateNgpData"));
            // UpdateNgpData follows the standard pair. The enum member uses the upper-case form
            // NGP and the class uses Ngp.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_NGP_DATA,Type.GetType("Assets.Scripts.GameServer.Content.UpdateNgpData.Command_S2C_UpdateNgpData"));

            //ShopObjectSkinUnlock
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_SHOP_OBJECT_SKIN_UNLOCK,Type.GetType("Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock.Command_C2S_ShopObjectSkinUnlock"));
            // The lookup relies only on this string, so it works whether or not the
            // ShopObjectSkinUnlock namespace is imported at the top of the file.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_SHOP_OBJECT_SKIN_UNLOCK,Type.GetType("Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock.Command_S2C_ShopObjectSkinUnlock"));

            //ShopObjectChangeSkin
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_SHOP_OBJECT_CHANGE_SKIN,Type.GetType("Assets.Scripts.GameServer.Content.ShopObjectChangeSkin.Command_C2S_ShopObjectChangeSkin"));
            // ShopObjectChangeSkin is a separate pair from ShopObjectSkinUnlock, with its own
            // members and namespace.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_SHOP_OBJECT_CHANGE_SKIN,Type.GetType("Assets.Scripts.GameServer.Content.ShopObjectChangeSkin.Command_S2C_ShopObjectChangeSkin"));

            //GameLevelUseItem
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GAME_LEVEL_USE_ITEM,Type.GetType("Assets.Scripts.GameServer.Content.GameLevelUseItem.Command_C2S_GameLevelUseItem"));
            // GameLevelUseItem follows the standard pair, like the other GameLevel features above.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GAME_LEVEL_USE_ITEM,Type.GetType("Assets.Scripts.GameServer.Content.GameLevelUseItem.Command_S2C_GameLevelUseItem"));

            //->GameFocus
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_GAME_FOCUS,Type.GetType("Assets.Scripts.GameServer.Content.GameFocus.Command_C2S_GameFocus"));
            // The arrow in the group comments is only a marker and does not change the
            // registration.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_GAME_FOCUS,Type.GetType("Assets.Scripts.GameServer.Content.GameFocus.Command_S2C_GameFocus"));

            //->StoryFinish
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_STORY_FINISH,Type.GetType("Assets.Scripts.GameServer.Content.StoryFinish.Command_C2S_StoryFinish"));
            // StoryFinish follows the standard pair, and its string is likewise resolved only by
            // its full text.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_STORY_FINISH,Type.GetType("Assets.Scripts.GameServer.Content.StoryFinish.Command_S2C_StoryFinish"));
             
            //->UpgradeSlotUnlock
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPGRADE_SLOT_UNLOCK,Type.GetType("Assets.Scripts.GameServer.Content.UpgradeSlotUnlock.Command_C2S_UpgradeSlotUnlock"));
            // UpgradeSlotUnlock uses members and a namespace distinct from UpgradeScene's.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPGRADE_SLOT_UNLOCK,Type.GetType("Assets.Scripts.GameServer.Content.UpgradeSlotUnlock.Command_S2C_UpgradeSlotUnlock"));

            //->RedeemItemByResource
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_REDEEM_ITEM_BY_RESOURCE,Type.GetType("Assets.Scripts.GameServer.Content.RedeemItemByResource.Command_C2S_RedeemItemByResource"));
            // RedeemItemByResource follows the standard pair and is resolved by its string in the
            // same way as the ones above.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_REDEEM_ITEM_BY_RESOURCE,Type.GetType("Assets.Scripts.GameServer.Content.RedeemItemByResource.Command_S2C_RedeemItemByResource"));

             //->UpdateMapAd
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_C2S_UPDATE_MAP_AD, Type.GetType("Assets.Scripts.GameServer.Content.UpdateMapAd.Command_C2S_UpdateMapAd"));
            // UpdateMapAd is the last pair registered. Init then returns with nothing to report,
            // so a null Type from any lookup above goes unnoticed here.
            UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCommand((int)ENetMsgType.PT_S2C_UPDATE_MAP_AD, Type.GetType("Assets.Scripts.GameServer.Content.UpdateMapAd.Command_S2C_UpdateMapAd"));
        }
    }
}
