/*
 * Holds a level entry result in one of two shapes, chosen by constructor. The response constructor
 * copies the level string, task id and selected items and sets isEnter true. The error constructor
 * sets only isEnter false and the error text, so the item list stays empty and the level fields
 * keep their defaults. Example: an error built from errorCode.ToString() reports GetisEnter false,
 * ErrorCode set to that name, and a selected item count of 0.
 */
using Assets.Scripts.GameServer.Interface;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.EnterLevel {
    public class Data_S2C_EnterLevel:IData{
		public string ErrorCode
		{
			get {
				return mErrorCode;
			}
		}
    

		private string mLevelString;
		private int mLevelId;
        /// <summary>
        /// The initializer runs before either constructor, so GetSelectedItems never returns null,
        /// even on the error path.
        /// </summary>
        private List<LorroVo.Network.Proto.ItemInfo> mSelectedItems = new List<LorroVo.Network.Proto.ItemInfo>();
        private bool isEnter;
        private string mErrorCode = string.Empty;

        public Data_S2C_EnterLevel(LorroVo.Network.Proto.GameLevelPlayResponse response)
        {
            mLevelString = response.levelId;
            mLevelId = response.taskId;
            mSelectedItems.Clear();
            foreach (var item in response.selectedItems)
            {
                mSelectedItems.Add(item);
            }
            isEnter = true;
            mErrorCode = string.Empty;
        }

        public Data_S2C_EnterLevel(string error)
        {
            isEnter = false;
            mErrorCode = error;
        }

        /// <summary>
        /// This returns the internal list itself, so a caller that changes it changes this object.
        /// </summary>
        public List<LorroVo.Network.Proto.ItemInfo> GetSelectedItems
        {
            get
            {
                return mSelectedItems;
            }
        }

        public bool GetisEnter
        {
            get
            {
                return isEnter;
            }
        }

    }
}
