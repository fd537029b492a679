/*
 * Logout payload with no fields.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.Logout
{
    public class Data_C2S_Logout : IData
    {
    }
}
