/*
 * Empty payload for the init request, which sends no fields.
 */
using UnityEngine;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameInit
{
    public class Data_C2S_GameInit : IData
    {
        public Data_C2S_GameInit()
        {
        }
    }
}
