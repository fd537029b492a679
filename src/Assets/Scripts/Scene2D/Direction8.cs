namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// Eight ways a 2D scene character can face, clockwise from Up; PlayerCtr.SetDir turns the model
    /// 45 degrees a step, Up at 0.
    /// </summary>
    public enum Direction8
    {
        Up,
        RightUp,
        Right,
        RightDown,
        Down,
        LeftDown,
        Left,
        LeftUp
    }
}
