/*
 * Holds the outcome of a focus request: the server's current time on success, or the error code's
 * name on failure.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.GameFocus
{
    public class Data_S2C_GameFocus : IData
    {
        long mServerTime;

        private string mErrorCode = string.Empty;

        /// <summary>
        /// Success path: copies currentTime from the response and keeps ErrorCode as string.Empty.
        /// </summary>
        public Data_S2C_GameFocus(GameFocusResponse response)
        {
            mServerTime = response.currentTime;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// Error path: leaves ServerTime at its default of 0.
        /// </summary>
        public Data_S2C_GameFocus(string error)
        {
            mErrorCode = error;
        }

        public string ErrorCode { get { return mErrorCode; } }

        public long ServerTime { get { return mServerTime; } }
    }
}
