/*
 * Version reply payload; Version stays null when no hotfix version was found.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GetServerVersion
{
    public class Data_S2C_GetServerVersion : IData
    {
        public string Version;
    }
}
