/*
 * Keeps the list of unlocked face ids. InitGoods replaces the whole list and CheckExist queries
 * it; neither method saves.
 */
using Assets.Scripts.Event;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class DataUnlockGoods : UserDataBase
    {
        public List<string> faces = new List<string>();

        /// <summary>
        /// A null argument just empties the list. Elements are copied into faces, so later changes
        /// to the caller's list do not affect it.
        /// </summary>
        public void InitGoods(List<string> result)
        {
            faces.Clear();
            if (result != null)
            {
                int length = result.Count;    
                for (int i = 0; i < length; i++)
                {
                    faces.Add(result[i]);
                }
            }
        }

        /// <summary>
        /// An empty or null id always returns false.
        /// </summary>
        public bool CheckExist(string result)
        {
            bool b = false;
            if (!string.IsNullOrEmpty(result) && faces.Contains(result))
            {
                b = true;
            }
            return b;
        }
    }
}
