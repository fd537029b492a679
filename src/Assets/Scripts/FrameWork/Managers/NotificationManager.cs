/*
 * Keeps four local notification switches (lives, store, daily quest, daily reward) as public
 * static flags that are mirrored in PlayerPrefs. Init loads them. For each switch, a saved key
 * overrides the flag, and a missing key is written from the flag's default. Each setter writes
 * PlayerPrefs and then updates the flag. The stored integer is inverted: 0 means on and 1 means
 * off. Because the flags are static, other code can read them without the instance, but they
 * reflect saved choices only after Init has run.
 */
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// 本地通知
    /// </summary>
    public class NotificationManager : TSingleBehaviour<NotificationManager>
    {
        /// <summary>
        /// All switches default to on; these defaults are used and saved only when no key exists
        /// yet.
        /// </summary>
        public static bool isLivesNotic = true;
        public static bool isStoreNotic = true;
        public static bool isDailyQuestNotic = true;
        public static bool isDailyRewardNotic = true;

        /// <summary>
        /// These strings are the PlayerPrefs keys, so renaming one makes the saved choice for that
        /// switch unreachable.
        /// </summary>
        public static string livesNotic = "livesNotic";
        public static string storeNotic = "storeNotic";
        public static string dailyQuestNotic = "dailyQuestNotic";
        public static string dailyRewardNotic = "dailyRewardNotic";

        /// <summary>
        /// Only loads the settings; nothing here schedules or cancels a notification.
        /// </summary>
        public void Init()
        {

            InitSet();

            
        }

        private void InitSet()
        {
            if (PlayerPrefs.HasKey(livesNotic))
            {
                // Only a stored 0 reads as on; any other value, such as 1 or 2, turns the switch
                // off.
                isLivesNotic = PlayerPrefs.GetInt(livesNotic) == 0;
            }
            else
            {
                // Writes the default so the key exists on the next launch; the default true is
                // stored as 0.
                int tSet = isLivesNotic ? 0 : 1;
                PlayerPrefs.SetInt(livesNotic, tSet);
            }

            if (PlayerPrefs.HasKey(storeNotic))
            {
                isStoreNotic = PlayerPrefs.GetInt(storeNotic) == 0;
            }
            else
            {
                int tSet = isStoreNotic ? 0 : 1;
                PlayerPrefs.SetInt(storeNotic, tSet);
            }

            if (PlayerPrefs.HasKey(dailyQuestNotic))
            {
                isDailyQuestNotic = PlayerPrefs.GetInt(dailyQuestNotic) == 0;
            }
            else
            {
                int tSet = isDailyQuestNotic ? 0 : 1;
                PlayerPrefs.SetInt(dailyQuestNotic, tSet);
            }
            if (PlayerPrefs.HasKey(dailyRewardNotic))
            {
                isDailyRewardNotic = PlayerPrefs.GetInt(dailyRewardNotic) == 0;
            }
            else
            {
                int tSet = isDailyRewardNotic ? 0 : 1;
                PlayerPrefs.SetInt(dailyRewardNotic, tSet);
            }
        }


        /// <summary>
        /// 设置存储体力通知状态
        /// </summary>
        /// <param name="isOpen"></param>
        public void SetLivesSwitch(bool isOpen)
        {
            // Uses the same inverted encoding as InitSet: passing true stores 0, and passing false
            // stores 1.
            int tSet = isOpen ? 0 : 1;
            PlayerPrefs.SetInt(livesNotic, tSet);
            isLivesNotic = isOpen;
        }

        /// <summary>
        /// 设置体力满通知状态
        /// </summary>
        /// <param name="isOpen"></param>
        public void SetStoreSwitch(bool isOpen)
        {
            // Writes the store key; the flag changes only after PlayerPrefs has been updated.
            int tSet = isOpen ? 0 : 1;
            PlayerPrefs.SetInt(storeNotic, tSet);
            isStoreNotic = isOpen;
        }

        /// <summary>
        /// 设置每日任务刷新通知状态
        /// </summary>
        /// <param name="isOpen"></param>
        public void SetDailyQuestSwitch(bool isOpen)
        {
            // Writes the daily quest key and flag together so they stay in agreement.
            int tSet = isOpen ? 0 : 1;
            PlayerPrefs.SetInt(dailyQuestNotic, tSet);
            isDailyQuestNotic = isOpen;
        }

        /// <summary>
        /// 设置每日签到刷新通知状态
        /// </summary>
        /// <param name="isOpen"></param>
        public void SetDailyRewardSwitch(bool isOpen)
        {
            // Writes the daily reward key and flag; Clear leaves both in place.
            int tSet = isOpen ? 0 : 1;
            PlayerPrefs.SetInt(dailyRewardNotic, tSet);
            isDailyRewardNotic = isOpen;
        }

        /// <summary>
        /// 自动清理
        /// </summary>
        public override void Clear()
        {
        }
    }
}
