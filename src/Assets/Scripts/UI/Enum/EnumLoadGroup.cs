namespace Assets.Scripts.UI.Enum
{
    /// <summary>
    /// Panel 加载的时候，自动调用  LoadAssetGroup() 加载此组资源
    /// ＊＊＊＊＊＊＊加载Asset group
    /// </summary>
    public enum EnumLoadGroup
    {
        /// <summary>
        /// 设置
        /// </summary>
        Setting_panel = 1,
        /// <summary>
        /// 主程序界面
        /// </summary>
        mainInterFace,
        /// <summary>
        /// Members from here on have no explicit value; each is one more than the member above, so
        /// inserting a member here shifts every later member up to SceneOutPutPanel.
        /// </summary>
        changeSceneBox,
        mainup,
        maindown,
        /// <summary>
        /// 空白建筑物 列表
        /// </summary>
        changesceneobjpanel,

        /// <summary>
        /// Board panel group; its value comes from the implicit count that starts with
        /// Setting_panel = 1.
        /// </summary>
        boardPanel,
        /// <summary>
        /// 老虎机 界面
        /// </summary>
        SpinPanel,

        /// <summary>
        /// 菜谱界面
        /// </summary>
        illustration_view,

        tasklistview,
        shoppanel,
        emailpanel,

        /// <summary>
        /// 新手引导
        /// </summary>
        rookiepanel,

        /// <summary>
        /// 对白界面
        /// </summary>
        task_dialogue,

        /// <summary>
        /// Story background close group. Keep its position, because later implicit values depend on
        /// it.
        /// </summary>
        story_bg_close,

        /// <summary>
        /// kitchenspanel 加载
        /// </summary>
        kitchenspanel_loading,
        /// <summary>
        /// 关卡详情
        /// </summary>
        levelwindowpanel,
        /// <summary>
        /// 节日关卡详情
        /// </summary>
        levelwindowpanel_festival,
        /// <summary>
        /// 特殊关卡详情
        /// </summary>
        levelwindowpanel_special,
        /// <summary>
        /// 特殊节日关卡详情
        /// </summary>
        levelwindowpanel_festival_special,
        /// <summary>
        /// 厨房里完成界面
        /// </summary>
        completepanel,
        /// <summary>
        /// 老虎机界面
        /// </summary>
        SlotMachinePanel,
        /// <summary>
        /// 厨房暂停
        /// </summary>
        kitchenspanel_pause,
        /// <summary>
        /// 厨房界面
        /// </summary>
        kitchenspanel_mainui,
        /// <summary>
        /// 厨房顾客item
        /// </summary>
        kitchenspanel_itemclient,
        /// <summary>
        /// 厨房使用道具界面
        /// </summary>
        kitchenspanel_clientclear,
        /// <summary>
        /// 使用道具
        /// </summary>
        kitchensuseprop,


        /// <summary>
        /// Pause model panel group. Later implicit values depend on its position.
        /// </summary>
        pauseModelPanel,
        /// <summary>
        /// 滚动老虎机游戏
        /// </summary>
        powerscrollgame,
        /// <summary>
        /// 爬宠大作战
        /// </summary>
        pokemolegame,
        /// <summary>
        /// 飞到抽屉里面的效果
        /// </summary>
        flyItem,
        /// <summary>
        /// 厨具界面
        /// </summary>
        SingleSpinePanel,
        /// <summary>
        /// 赛跑进入界面
        /// </summary>
        enterRacePanel,
        /// <summary>
        /// 赛跑完成界面
        /// </summary>
        raceCompletePanel,
        /// <summary>
        /// 值班室开业动画
        /// </summary>
        fx_ui_kaiye,
        /// <summary>
        /// Message box group. It is part of the implicit run that has to end at 40, so that nothing
        /// collides with SceneOutPutPanel.
        /// </summary>
        MessageBoxPanel,
        /// <summary>
        /// 公告界面
        /// </summary>
        noticPanel,
        /// <summary>
        /// 南瓜车界面
        /// </summary>
        HalloweenRankPanel,
        /// <summary>
        /// 万圣节
        /// </summary>
        HalloweenPanel,
        /// <summary>
        /// Pinned to 41. The implicit members before it must finish at 40 or lower, or two members
        /// will share a value; members after it count up from 42.
        /// </summary>
        SceneOutPutPanel = 41,
        /// <summary>
        /// 教程界面
        /// </summary>
        HelpPanel,
        /// <summary>
        /// 升级界面
        /// </summary>
        upgradgepanel,
        /// <summary>
        /// Tips panel group, 43 by the implicit count from SceneOutPutPanel = 41.
        /// </summary>
        tipsPanel,
        SetPanel,
        /// <summary>
        /// 每日任务界面
        /// </summary>
        DailyTaskPanel,
        /// <summary>
        /// 每日签到界面
        /// </summary>
        CheckInPanel,
        /// <summary>
        /// Cost coin panel group; its value is implicit, counted from 41.
        /// </summary>
        costCoinPanel,
        /// <summary>
        /// 天天领奖界面
        /// </summary>
        DailyRewardPanel,
        /// <summary>
        /// 奖励界面
        /// </summary>
        getRewardPanel,
        /// <summary>
        /// Scene 2D building panel group; its value is implicit, counted from 41.
        /// </summary>
        Scene2DBuildingPanel,
        chooselevel,
        /// <summary>
        /// 显示场景
        /// </summary>
        taskshowobject,
        //扭蛋界面
        capsuleToyPanel,

        /// <summary>
        /// 自动烹饪界面
        /// </summary>
        AutoMissionPanel,
        /// <summary>
        /// 地牢界面
        /// </summary>
        dungeonMapPanel,
        /// <summary>
        /// 选择服务器列表
        /// </summary>
        login_selectserver,
        /// <summary>
        /// 功能切换界面
        /// </summary>
        specialLevelPanel,
        /// <summary>
        /// 成就界面
        /// </summary>
        achievePanel,
        /// <summary>
        /// 巅峰对决
        /// </summary>
        sevenDayPanel,
        /// <summary>
        /// Dialogue panel group. Adding members at the end leaves every earlier value unchanged.
        /// </summary>
        DialougePanel,

        LevUpPanel,

        KitchensTotalView,

        login,

        CharterSkin,

        /// <summary>
        /// Last group. Add new groups after this member so that existing values do not shift.
        /// </summary>
        videoPanel
    }
}
