/*
 * Result of a kitchen tool ribbon-cut request, built in one of two states. The response
 * constructor copies every id from KitchenToolCutRibbonResponse.toolList and marks success with an
 * empty ErrorCode. The string constructor marks failure and keeps the given error text.
 */
using System.Collections.Generic;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.KitchenToolCutRibbon
{
    public class Data_S2C_KitchenToolCutRibbon : IData
    {
        private bool mIsSuccess;

        public string ErrorCode { get { return mErrorCode; } }

        public bool IsSuccess { get { return mIsSuccess; } }

        private List<int> mToolIds = new List<int>();
        private string mErrorCode = string.Empty;

        public Data_S2C_KitchenToolCutRibbon(KitchenToolCutRibbonResponse response)
        {
            mToolIds.Clear();
            foreach (var temp in response.toolList)
            {
                mToolIds.Add(temp);
            }

            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// On failure the tool list stays empty and ErrorCode holds the given text.
        /// </summary>
        public Data_S2C_KitchenToolCutRibbon(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<int> GeToolIds { get { return mToolIds; } }
    }
}
