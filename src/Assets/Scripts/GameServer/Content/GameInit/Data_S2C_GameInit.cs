/*
 * Wraps a successful init reply by keeping only its response object, which ResponseData exposes to
 * the S2C handler.
 */
using UnityEngine;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.GameInit
{
    public class Data_S2C_GameInit : IData
    {
        GameInitResponse mResponse;

        public Data_S2C_GameInit(GameInitMessage data)
        {
            mResponse = data.response;
        }

        public GameInitResponse ResponseData { get { return mResponse; } }

    }
}
