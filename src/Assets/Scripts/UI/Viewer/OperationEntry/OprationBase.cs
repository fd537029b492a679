namespace Assets.Scripts.UI.Viewer.OperationEntry
{
    /// <summary>
    /// One waiting entry of UIManager's operation list; UIManager.Update takes one entry a frame
    /// and calls Done.
    /// </summary>
    public abstract class OprationBase
    {
        public abstract void Done();
    }
}
