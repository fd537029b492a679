namespace Assets.Scripts.GameServer.Interface
{
    /// <summary>
    /// The payload of a message (Data_C2S_* / Data_S2C_*), handed to the callbacks of its reply.
    /// </summary>
    public interface IData
    {
    }
}
