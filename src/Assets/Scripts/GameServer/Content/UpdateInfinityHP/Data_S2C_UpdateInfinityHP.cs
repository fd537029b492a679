/*
 * Result of an UpdateInfinityHP request. The response constructor marks success with an empty
 * ErrorCode. The string constructor marks failure and keeps the given error text.
 */
using Assets.Scripts.GameServer.Interface;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.UpdateInfinityHP
{
    public class Data_S2C_UpdateInfinityHP : IData
    {
        private bool mIsSuccess = false;
        private string mErrorCode = string.Empty;

        public string ErrorCode => mErrorCode;
        public bool IsSuccess => mIsSuccess;

        public Data_S2C_UpdateInfinityHP(LorroVo.Network.Proto.UpdateInfinityHPResponse response)
        {
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        public Data_S2C_UpdateInfinityHP(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }
    }
}
