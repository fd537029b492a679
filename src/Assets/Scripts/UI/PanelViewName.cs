/*
 * Holds the string names by which UI panels and a few effects are identified, as public static
 * fields grouped in one class. No logic runs here; the values matter only where other code
 * compares or looks them up by name, the same kind of string as the uiName that UIBase carries and
 * that UILineUpHandle matches against the head of its queue. Those comparisons use string
 * equality, so case and spelling must match exactly, and the values here mix lower case, camel
 * case and underscores.
 */
using UnityEngine;
namespace Assets.Scripts.UI
{
    /// <summary>
    /// The fields are static but neither const nor readonly, so each is read at run time and any
    /// code can assign a new value, which then changes the name for every later reader.
    /// </summary>
    public class PanelViewName
    {
        /// <summary>
        /// SettingPanel and SetPanel, declared further down, hold different strings
        /// ("Setting_panel" and "SetPanel"), so they name two separate panels.
        /// </summary>
        public static string SettingPanel = "Setting_panel";
        public static string MainInterFace = "mainInterFace";
        /// <summary>
        /// ShopInterFace, ShopView, ShopShowAllPanel and ShoppingMall each hold a distinct string;
        /// a field name containing Shop does not tell which value another lookup expects.
        /// </summary>
        public static string ShopInterFace = "shopInterFace";
        public static string ChangeSceneBox = "changeSceneBox";
        public static string ChangeSceneObj = "changesceneobjpanel";
        public static string BoardPanel = "boardPanel";
        public static string SpinPanel = "SpinPanel";
        public static string IllustrationView = "illustration_view";
        public static string TaskListView = "tasklistview";
        public static string ShopView = "shoppanel";
        public static string EmailView = "emailpanel";
        public static string RookiePanel = "rookiepanel";
        public static string TaskDialogue = "task_dialogue";
        public static string Story_bg_close ="story_bg_close";
        /// <summary>
        /// The value does not follow the field name: OprationLoading holds the kitchens loading
        /// name, so search for the string rather than the field name when tracing where a panel is
        /// used.
        /// </summary>
        public static string OprationLoading = "kitchenspanel_loading";
        /// <summary>
        /// LevelWindowView and the two levelwindowpanel fields below share a prefix but are three
        /// separate names; "levelwindowpanel" does not match the other two in an equality check.
        /// </summary>
        public static string LevelWindowView = "levelwindowpanel";
        public static string levelwindowpanelSp = "levelwindowpanel_sp";
        public static string levelwindowpanelSpecial = "levelwindowpanel_special";
        public static string CompletePanel = "completepanel";
        public static string SlotMachinePanel = "SlotMachinePanel";
        /// <summary>
        /// Several kitchens fields share the "kitchenspanel_" prefix, but KitchensUseProp and the
        /// three KitChens game fields do not, and KitChensGoldGame holds "pauseModelPanel", unlike
        /// KitchensPause's "kitchenspanel_pause".
        /// </summary>
        public static string KitchensPause = "kitchenspanel_pause";
        public static string KitchensMainUI = "kitchenspanel_mainui";

        public static string KitchensClientItem = "kitchenspanel_itemclient";
        public static string KitchensClientItemClear = "kitchenspanel_clientclear";
        public static string KitchensUseProp = "kitchensuseprop";
        public static string KitChensGoldGame = "pauseModelPanel";
        public static string KitChensPowerGame = "powerscrollgame";
        public static string KitChensPokeGame = "pokemolegame";
        public static string FlyItem = "flyItem";
        public static string FlyFx = "flyFx";
        public static string SingleSpinePanel = "SingleSpinePanel";
        public static string EnterRace = "enterRacePanel";

        public static string RaceComplete = "raceCompletePanel";


        /// <summary>
        /// StartGameEffect's value carries an fx_ prefix rather than a panel-style name, so this
        /// class also holds effect names alongside panel names.
        /// </summary>
        public static string StartGameEffect = "fx_ui_kaiye";
        public static string MessageBoxPanel = "MessageBoxPanel";
        public static string NoticPanel = "noticPanel";
        public static string ShopShowAllPanel = "shopShowAllPanel";
        /// <summary>
        /// Many entries differ from their field names only in case: HalloweenPanel keeps
        /// "HalloweenPanel" while NoticPanel holds "noticPanel", so lookups must use the value's
        /// exact case.
        /// </summary>
        public static string HalloweenRankPanel = "HalloweenRankPanel";
        public static string HalloweenPanel = "HalloweenPanel";

        public static string SceneOutPutPanel = "SceneOutPutPanel";
        public static string HelpPanel = "HelpPanel";
        public static string PayPanel = "PayPanel";
        public static string ShopChangeSkin = "ShopChangeSkin";
        public static string ShopUnLockSpacePanel = "ShopUnLockSpacePanel";
        /// <summary>
        /// Values are compared exactly as written, so "upgradgepanel" and "enerygiftpanel" must
        /// stay as they are unless every user of them changes too.
        /// </summary>
        public static string Upgradgepanel = "upgradgepanel";
        public static string InfenergyPanel = "infenergypanel";
        public static string TipsPanel = "tipsPanel";
        public static string NotiveGiftPanel = "notivegiftpanel";
        public static string EneryGiftPanel = "enerygiftpanel";
        public static string SetPanel = "SetPanel";
        public static string DailyTaskPanel = "DailyTaskPanel";
        public static string CheckInPanel = "CheckInPanel";
        public static string CostCoinPanel = "costCoinPanel";
        public static string GetRewardPanel = "getRewardPanel";
        /// <summary>
        /// Scene2DBuildPanel holds "Scene2DBuildingPanel"; the key is longer than the field name.
        /// </summary>
        public static string Scene2DBuildPanel = "Scene2DBuildingPanel";
        public static string Chooselevel = "chooselevel";
        public static string Taskshowobject = "taskshowobject";

        //扭蛋机panel
        public static string CapsuleToyPanel = "capsuleToyPanel";

        /// <summary>
        /// 自动任务面板
        /// </summary>
        public static string AutoMissionPanel = "AutoMissionPanel";
        /// <summary>
        /// 龙之副本地图
        /// </summary>
        public static string DungeonMapPanel = "dungeonMapPanel";
        /// <summary>
        /// 卷轴界面
        /// </summary>
        public static string RollWordPanel = "rollwordpanel";
        /// <summary>
        /// 卷轴界面
        /// </summary>
        public static string RollMedalPanel = "rollmedalpanel";
        /// <summary>
        /// 登录界面 选择服务器
        /// </summary>
        public static string LoginSelectServer = "login_selectserver";
        /// <summary>
        /// 刷新界面里的龙破格面板
        /// </summary>
        public static string SpecialLevelPanel = "specialLevelPanel";
        /// <summary>
        /// 成就面板
        /// </summary>
        public static string AchievePanel = "achievePanel";
        /// <summary>
        /// 广告面板
        /// </summary>
        public static string AdvertPanel = "advertpanel";
        /// <summary>
        /// 图鉴面板
        /// </summary>
        public static string HandBookPanel = "handbookpanel";
        /// <summary>
        /// 图鉴奖励面板
        /// </summary>
        public static string HandBookRewardInfo = "handbookrewardinfo";
        /// <summary>
        /// 图鉴勋章面板
        /// </summary>
        public static string HandBookMedalInfo = "handbookmedalinfo";
        /// <summary>
        /// 七日面板
        /// </summary>
        public static string SevenDayPanel = "sevenDayPanel";
        /// <summary>
        /// 餐厅常规对话界面
        /// </summary>
        public static string DialougePanel = "DialougePanel";
        /// <summary>
        /// 升级界面
        /// </summary>
        public static string LevUpPanel = "LevUpPanel";

        /// <summary>
        /// 剧情界面
        /// </summary>
        public static string StoryDialoguePanel = "storydialoguepanel";

        /// <summary>
        /// 广告寄送界面
        /// </summary>
        public static string OrderPanel = "OrderPanel";

        /// <summary>
        /// 特殊角色UI
        /// </summary>
        public static string SpecialGuestPanel = "specialGuestPanel";

        /// <summary>
        /// 小猪存钱罐界面
        /// </summary>
        public static string PiggyBankPanel = "piggybankpanel";
        /// <summary>
        /// 商城界面
        /// </summary>
        public static string ShoppingMall = "shoppingMallPanel";
        /// <summary>
        /// 商铺收入界面
        /// </summary>
        public static string ShopIncome = "shopIncomePanel";
        /// <summary>
        /// 厨房餐厅选择界面
        /// </summary>
        public static string KitchensEnterPanel = "KitchensEnterPanel";
        /// <summary>
        /// 等级礼包界面
        /// </summary>
        public static string LevelGiftPanel = "levelgiftpanel";
        /// <summary>
        /// 客人跳过界面
        /// </summary>
        public static string SkipBtnPanel = "skipbtnpanel";
        /// <summary>
        /// 活动面板
        /// </summary>
        public static string ActivitInterFace = "ActivitInterFace";

        /// <summary>
        /// 视频播放面板
        /// </summary>
        public static string VideoPanel = "VideoPanel";

        /// <summary>
        /// 关闭游戏
        /// </summary>
        public static string LawWarningPanel = "LawWarningPanel";

        /// <summary>
        /// 传奇地牢礼包界面
        /// </summary>
        public static string DungeonGiftPanel = "DungeonGiftPanel";
        /// <summary>
        /// 商城升级界面升级金界面
        /// </summary>
        public static string UpgradeCoinPanel = "UpgradeCoinPanel";
    }
}
