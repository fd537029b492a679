/*
 * Reply payload for a sign data update; it declares no fields, so it carries no values.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SignDataUpdate
{
    public class Data_S2C_SignDataUpdate : IData
    {
    }
}
