/*
 * Holds skin state for the heroine and guests: two string-keyed SkinDataSlot dictionaries plus the
 * current skin id and name for each. The id getters return the current ids, which start at 0, and
 * no method here changes them. Both resource lookups return an empty string for any id.
 */
using System.Collections.Generic;
using UDCore.UD.Unity;


namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// Plain per-skin data record with no behaviour; its fields are filled and read by callers.
    /// </summary>
    public class SkinDataSlot
    {
        public int id;
        public string skinName;
        public bool isGet;
        public string banner;
        public string drec;
        public bool isLimit;
        public int limitTime;
        public bool canBuy;
        public int costId;
        public int costNum;
    }

    public class SkinManager : TSingleBehaviour<SkinManager>
    {
        private Dictionary<string, SkinDataSlot> mHeroineSkinData = new Dictionary<string, SkinDataSlot>();
        private Dictionary<string, SkinDataSlot> mGuestSkinData = new Dictionary<string, SkinDataSlot>();

        /// <summary>
        /// Starts at 0, and SetHeroineSkin does not change it, so GetHeroineSkinId returns 0.
        /// </summary>
        private int curHeroineSkinId = 0;
        private string curHeroineSkinName;
        private int curGuestSkinId = 0;
        private string curGuestSkinName;

        public void Init()
        {
        }

        public int GetHeroineSkinId()
        {
            return curHeroineSkinId;
        }

        public int GetGuestSkinId()
        {
            return curGuestSkinId;
        }

        public void SetHeroineSkin(int skinId)
        {
        }

        public void SetGuestSkin(int skinId)
        {
        }

        /// <summary>
        /// Returns string.Empty for every id, so callers always receive an empty resource name.
        /// </summary>
        public string GetSkinRes(int guestId)
        {
            return string.Empty;
        }

        public string GetHeroineSkinRes(int heroineId)
        {
            return string.Empty;
        }

        public override void Clear()
        {
        }
    }
}
