namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// 保存一个如何存放关卡游玩的任务序列。
    /// * 主任务等
    /// </summary>
    public enum PlayTaskType
    {
        //主关卡序列
        MainLineTask = 0,
        //并线分支1
        Slider1 = 1,
        //并线分支2
        Slider2 = 2,
        //并线分支3
        Slider3 = 3,
        //并线分支4
        Slider4 = 4,
        //下面的都属于支线剧情（主界面模拟器游戏）
        Special = 10
    }
}
