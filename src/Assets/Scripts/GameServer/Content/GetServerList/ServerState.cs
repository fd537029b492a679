/*
 * Lists server states, from UNKNOWN at 0 to OPENING_SOON at 5.
 */
namespace Assets.Scripts.GameServer.Content.GetServerList
{
    /// <summary>
    /// 服务器状态
    /// </summary>
    public enum ServerState
    {
        UNKNOWN = 0,
        NORMAL = 1,
        RECOMMENDED = 2,
        BUSY = 3,
        MAINTAINING = 4,
        OPENING_SOON = 5,
    }
}
