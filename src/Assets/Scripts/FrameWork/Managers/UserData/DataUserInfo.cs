using System.Collections.Generic;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// The login types bound to the player's account, as the account server reports them.
    /// </summary>
    public class DataUserInfo : UserDataBase
    {
        /// <summary>
        /// Bound login types without repeats, in the order reported (1 guest, 3 Facebook, 4 Google,
        /// as CacheUserData reads them).
        /// </summary>
        public List<int> bindTypes = new List<int>();

        public override void Init()
        {
            base.Init();
            if (bindTypes == null)
            {
                bindTypes = new List<int>();
            }
        }

        /// <summary>
        /// Takes either the account's whole list as JSON text ("[]", "[1,4]"), which replaces the
        /// kept one, or one newly linked type ("4"), which is added to it. Values that are not
        /// positive whole numbers are skipped.
        /// </summary>
        public void UpdateBindType(string bindType)
        {
            if (bindType == null)
            {
                return;
            }
            List<int> reported = new List<int>();
            int value = 0;
            bool inNumber = false;
            foreach (char c in bindType + " ")
            {
                if (c >= '0' && c <= '9')
                {
                    value = value * 10 + (c - '0');
                    inNumber = true;
                }
                else
                {
                    if (inNumber && value > 0 && !reported.Contains(value))
                    {
                        reported.Add(value);
                    }
                    value = 0;
                    inNumber = false;
                }
            }

            List<int> types;
            if (bindType.TrimStart().StartsWith("["))
            {
                types = reported;
            }
            else
            {
                types = new List<int>(bindTypes);
                foreach (int type in reported)
                {
                    if (!types.Contains(type))
                    {
                        types.Add(type);
                    }
                }
            }
            bindTypes = types;
            UpdateData();
        }
    }
}
