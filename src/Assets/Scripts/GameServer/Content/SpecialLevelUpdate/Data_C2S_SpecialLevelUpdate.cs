/*
 * Request payload for the special-level update; it holds no fields.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SpecialLevelUpdate
{
    public class Data_C2S_SpecialLevelUpdate : IData
    {
    }
}
