/*
 * Empty request payload for the energy-data update; it has no fields.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.UpdateEnergyData
{
    public class Data_C2S_UpdateEnergyData : IData
    {

    }
}
