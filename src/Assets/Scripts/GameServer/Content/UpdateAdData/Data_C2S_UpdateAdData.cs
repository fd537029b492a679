/*
 * Empty request payload for the ad-data update; it carries no fields.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.UpdateAdData
{
    public class Data_C2S_UpdateAdData : IData
    {

    }
}
