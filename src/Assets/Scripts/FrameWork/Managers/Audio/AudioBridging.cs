/*
 * Maps in-game sound names to the FMOD bank and event path that play them, and keeps bank names
 * and event paths as static strings. AudioBridging builds its lookup table on first use, keyed by
 * the ToString of EnumOprationAudio members, with EventAndBank pairs built from AudioEventType
 * fields as values. CheckBankExsit says whether a name has an entry, and GetChangeInfo returns the
 * pair or null on a miss. EventAndBank.IsSure lets a receiver confirm both halves of a pair are
 * filled before playing it. AudioMusicBox is a MonoBehaviour with no members.
 */
using System.Collections.Generic;

namespace Assets.Scripts.FrameWork.Managers.Audio
{
    public class AudioBridging
    {
        /// <summary>
        /// Backing store for Banks, static and so shared by every caller in the process; it stays
        /// null until the first read of Banks fills it.
        /// </summary>
        static Dictionary<string, EventAndBank> mBanks;
        /// <summary>
        /// Lazily built table: the first access creates and fills the dictionary, and later
        /// accesses return that same instance untouched.
        /// </summary>
        static Dictionary<string, EventAndBank> Banks
        {
            get
            {
                // The fill runs only while mBanks is null, so the entries are added once; nothing
                // in this class rebuilds or clears the table afterwards.
                if (mBanks == null)
                {
                    mBanks = new Dictionary<string, EventAndBank>();
                    // Rookie group, five entries, all in bank inga00. Dictionary.Add throws
                    // ArgumentException on a repeated key, so every EnumOprationAudio name added
                    // in this block must be distinct from all the others.
                    mBanks.Add(EnumOprationAudio.fx_rookie_make_drink.ToString(), new EventAndBank(AudioEventType.bankname_inga00, AudioEventType.fx_rookie_make_drink));
                    mBanks.Add(EnumOprationAudio.fx_rookie_make_cake.ToString(), new EventAndBank(AudioEventType.bankname_inga00, AudioEventType.fx_rookie_make_cake));
                    mBanks.Add(EnumOprationAudio.fx_rookie_make_lorrovo.ToString(), new EventAndBank(AudioEventType.bankname_inga00, AudioEventType.fx_rookie_make_lorrovo));
                    mBanks.Add(EnumOprationAudio.fx_rookie_click_material.ToString(), new EventAndBank(AudioEventType.bankname_inga00, AudioEventType.fx_rookie_click_material));
                    mBanks.Add(EnumOprationAudio.fx_rookie_click_sauce.ToString(), new EventAndBank(AudioEventType.bankname_inga00, AudioEventType.fx_rookie_click_sauce));


                    // Hawaii group, eight entries, all in bank inga01.
                    mBanks.Add(EnumOprationAudio.fx_hawaii_make_frozen.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_make_frozen));
                    mBanks.Add(EnumOprationAudio.fx_hawaii_make_sundae.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_make_sundae));
                    mBanks.Add(EnumOprationAudio.fx_hawaii_make_drink.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_make_drink));
                    mBanks.Add(EnumOprationAudio.fx_hawaii_make_pudding.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_make_pudding));
                    mBanks.Add(EnumOprationAudio.fx_hawaii_click_iceblockmaterial.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_click_iceblockmaterial));
                    mBanks.Add(EnumOprationAudio.fx_hawaii_click_sundaematerial.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_click_sundaematerial));
                    mBanks.Add(EnumOprationAudio.fx_hawaii_click_sauce.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_click_sauce));
                    mBanks.Add(EnumOprationAudio.fx_hawaii_click_addition.ToString(), new EventAndBank(AudioEventType.bankname_inga01, AudioEventType.fx_hawaii_click_addition));


                    // Flowertown group, seven entries, all in bank inga02.
                    mBanks.Add(EnumOprationAudio.fx_flowertown_make_cake.ToString(), new EventAndBank(AudioEventType.bankname_inga02, AudioEventType.fx_flowertown_make_cake));
                    mBanks.Add(EnumOprationAudio.fx_flowertown_make_coffee.ToString(), new EventAndBank(AudioEventType.bankname_inga02, AudioEventType.fx_flowertown_make_coffee));
                    mBanks.Add(EnumOprationAudio.fx_flowertown_make_lorrovo.ToString(), new EventAndBank(AudioEventType.bankname_inga02, AudioEventType.fx_flowertown_make_lorrovo));
                    mBanks.Add(EnumOprationAudio.fx_flowertown_click_cakematerial.ToString(), new EventAndBank(AudioEventType.bankname_inga02, AudioEventType.fx_flowertown_click_cakematerial));
                    mBanks.Add(EnumOprationAudio.fx_flowertown_click_lorrovo.ToString(), new EventAndBank(AudioEventType.bankname_inga02, AudioEventType.fx_flowertown_click_lorrovo));
                    mBanks.Add(EnumOprationAudio.fx_flowertown_click_cakelorrovo.ToString(), new EventAndBank(AudioEventType.bankname_inga02, AudioEventType.fx_flowertown_click_cakelorrovo));
                    mBanks.Add(EnumOprationAudio.fx_flowertown_click_addition.ToString(), new EventAndBank(AudioEventType.bankname_inga02, AudioEventType.fx_flowertown_click_addition));


                    // Venice group, seven entries, all in bank inga03. With the groups above this
                    // makes 27 entries, one for each in_game event path declared in
                    // AudioEventType.
                    mBanks.Add(EnumOprationAudio.fx_venice_make_fryingpan.ToString(), new EventAndBank(AudioEventType.bankname_inga03, AudioEventType.fx_venice_make_fryingpan));
                    mBanks.Add(EnumOprationAudio.fx_venice_make_tiramisucake.ToString(), new EventAndBank(AudioEventType.bankname_inga03, AudioEventType.fx_venice_make_tiramisucake));
                    mBanks.Add(EnumOprationAudio.fx_venice_make_rumcake.ToString(), new EventAndBank(AudioEventType.bankname_inga03, AudioEventType.fx_venice_make_rumcake));
                    mBanks.Add(EnumOprationAudio.fx_venice_make_drink.ToString(), new EventAndBank(AudioEventType.bankname_inga03, AudioEventType.fx_venice_make_drink));
                    mBanks.Add(EnumOprationAudio.fx_venice_click_material.ToString(), new EventAndBank(AudioEventType.bankname_inga03, AudioEventType.fx_venice_click_material));
                    mBanks.Add(EnumOprationAudio.fx_venice_click_lorrovo.ToString(), new EventAndBank(AudioEventType.bankname_inga03, AudioEventType.fx_venice_click_lorrovo));
                    mBanks.Add(EnumOprationAudio.fx_venice_click_addition.ToString(), new EventAndBank(AudioEventType.bankname_inga03, AudioEventType.fx_venice_click_addition));
                }
                return mBanks;
            }
        }




        /// <summary>
        /// 检测自定义音效存在吗
        /// </summary>
        public static bool CheckBankExsit(string audiopath)
        {
            // The default string comparer is ordinal, so lookups are case-sensitive.
            // EnumOprationAudio.fx_venice_make_drink.ToString() gives true, a name with no entry
            // gives false, and a null audiopath makes ContainsKey throw ArgumentNullException.
            if (Banks.ContainsKey(audiopath))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks up the bank and event path for a sound name. For example,
        /// EnumOprationAudio.fx_hawaii_make_sundae.ToString() yields bank inga01 with eventpath
        /// event:/in_game/hawaii/hawaii_make_sundae. The stored EventAndBank object itself is
        /// returned, so changing its fields changes what every later lookup of that name gets.
        /// </summary>
        public static EventAndBank GetChangeInfo(string audiopath)
        {
            // Checks before indexing because the dictionary indexer throws KeyNotFoundException on
            // a missing key; this turns a miss into a null result.
            if (Banks.ContainsKey(audiopath))
            {
                return Banks[audiopath];
            }
            else
            {
                // Null means the name has no entry, so callers must check for it before reading
                // bank or eventpath.
                return null;
            }
        }



    }

    /// <summary>
    /// Pairs a bank name with an event path; both are public fields and can be reassigned after
    /// construction.
    /// </summary>
    public class EventAndBank
    {
        public string bank;
        public string eventpath;

        /// <summary>
        /// Stores the arguments exactly as given; null or empty strings are accepted here and only
        /// show up through IsSure.
        /// </summary>
        public EventAndBank(string mbank, string mevnet)
        {
            this.bank = mbank;
            this.eventpath = mevnet;
        }

        /// <summary>
        /// True only when bank and eventpath are both non-null and non-empty; for example, a pair
        /// built from inga01 and an empty path gives false.
        /// </summary>
        public bool IsSure
        {
            get
            {
                if (!string.IsNullOrEmpty(bank) && !string.IsNullOrEmpty(eventpath))
                {
                    return true;
                }
                return false;
            }
        }
    }



    //事件类型
    public class AudioEventType
    {


        #region Musicbank

        /// <summary>
        /// Bank names. The four inga banks are the ones AudioBridging pairs with in_game event
        /// paths: inga00 rookie, inga01 hawaii, inga02 flowertown, inga03 venice.
        /// </summary>
        public static string bankname_music = "music01";
        public static string bankname_scene = "scene";
        public static string bankname_vo = "vo";
        public static string bankname_sfx = "sfx";
        public static string bankname_inga01 = "inga01";
        public static string bankname_inga02 = "inga02";
        public static string bankname_inga03 = "inga03";
        public static string bankname_inga00 = "inga00";


        #endregion

        #region Funbank
        /// <summary>
        /// Banks for background music and interface sounds; the event paths that follow sit under
        /// the bgm01 and ui folders.
        /// </summary>
        public static string bankname_bgm01 = "bgm01";

        public static string bankname_ui = "ui";
        // 通用

        public static string bgm_login = "event:/bgm01/bgm_login";

        /// <summary>
        /// Interface events, each written in the event:/folder/name form FMOD Studio uses for event
        /// paths.
        /// </summary>
        public static string fx_generalclick = "event:/ui/click_btn1";//2d按钮点击
        public static string fx_clickwrong = "event:/ui/click_wrong";
        public static string fx_loadingchange = "event:/ui/loading";
        public static string fx_rewardget = "event:/ui/reward_get";
        public static string fx_login_start = "event:/ui/login_start";

        /// <summary>
        /// Theme-prefixed events, kept in the same ui folder as the general ones above.
        /// </summary>
        public static string fx_theme_guestfinish = "event:/ui/theme_guestfinish";
        public static string fx_theme_foodfinish = "event:/ui/theme_foodfinish";
        public static string fx_theme_combo3 = "event:/ui/theme_combo3";
        public static string fx_theme_combo4 = "event:/ui/theme_combo4";
        public static string fx_theme_combo5 = "event:/ui/theme_combo5";
        public static string fx_theme_coindrop = "event:/ui/theme_coindrop";
        public static string fx_theme_coincollect = "event:/ui/theme_coincollect";
        public static string fx_theme_win = "event:/ui/theme_win";
        public static string fx_theme_lose = "event:/ui/theme_lose";
        public static string fx_theme_discard = "event:/ui/theme_discard";
        public static string fx_theme_order = "event:/ui/theme_order";
        public static string fx_theme_getfood = "event:/ui/theme_getfood";
        public static string fx_theme_wrongfood = "event:/ui/theme_wrongfood";
        //地图商店
        public static string fx_shop_build = "event:/ui/shop_build";
        public static string fx_shop_income = "event:/ui/shop_income";
        public static string fx_shop_areaunlock = "event:/ui/shop_areaunlock";
        public static string fx_userlevel_levelup = "event:/ui/userlevel_levelup";
        public static string fx_theme_guestboard = "event:/ui/theme_guestboard";
        public static string fx_mission_sidetaskunlock = "event:/ui/mission_sidetaskunlock";
        public static string fx_handbook_medal = "event:/ui/handbook_medal";
        public static string fx_toolsupgrade_unlock = "event:/ui/toolsupgrade_unlock";
        public static string fx_toolsupgrade_levelup = "event:/ui/toolsupgrade_levelup";
        public static string fx_mission_sidetaskwin = "event:/ui/mission_sidetaskwin";
        public static string fx_mission_car = "event:/ui/mission_car";
        public static string fx_mission_ship = "event:/ui/mission_ship";
        public static string fx_mission_plane = "event:/ui/mission_plane";
        public static string fx_mission_submarine = "event:/ui/mission_submarine";
        public static string fx_mission_stageunlock = "event:/ui/mission_stageunlock";
        #endregion

        #region Gamebank
        // 特效

        public static string fx_rookie_make_drink = "event:/in_game/rookie/rookie_make_drink";
        /// <summary>
        /// Rookie in_game events. These and the groups below are the values AudioBridging stores
        /// against EnumOprationAudio names.
        /// </summary>
        public static string fx_rookie_make_cake = "event:/in_game/rookie/rookie_make_cake";
        public static string fx_rookie_make_lorrovo = "event:/in_game/rookie/rookie_make_lorrovo";
        public static string fx_rookie_click_material = "event:/in_game/rookie/rookie_click_material";
        public static string fx_rookie_click_sauce = "event:/in_game/rookie/rookie_click_sauce";

        /// <summary>
        /// Hawaii events, paired with bank inga01 in AudioBridging.
        /// </summary>
        public static string fx_hawaii_make_frozen = "event:/in_game/hawaii/hawaii_make_frozen";
        public static string fx_hawaii_make_sundae = "event:/in_game/hawaii/hawaii_make_sundae";
        public static string fx_hawaii_make_drink = "event:/in_game/hawaii/hawaii_make_drink";
        public static string fx_hawaii_make_pudding = "event:/in_game/hawaii/hawaii_make_pudding";
        public static string fx_hawaii_click_iceblockmaterial = "event:/in_game/hawaii/hawaii_click_iceblockmaterial";
        public static string fx_hawaii_click_sundaematerial = "event:/in_game/hawaii/hawaii_click_sundaematerial";
        public static string fx_hawaii_click_sauce = "event:/in_game/hawaii/hawaii_click_sauce";
        public static string fx_hawaii_click_addition = "event:/in_game/hawaii/hawaii_click_addition";

        /// <summary>
        /// Flowertown events, paired with bank inga02 in AudioBridging.
        /// </summary>
        public static string fx_flowertown_make_cake = "event:/in_game/flowertown/flowertown_make_cake";
        public static string fx_flowertown_make_coffee = "event:/in_game/flowertown/flowertown_make_coffee";
        public static string fx_flowertown_make_lorrovo = "event:/in_game/flowertown/flowertown_make_lorrovo";
        public static string fx_flowertown_click_cakematerial = "event:/in_game/flowertown/flowertown_click_cakematerial";
        public static string fx_flowertown_click_lorrovo = "event:/in_game/flowertown/flowertown_click_lorrovo";
        public static string fx_flowertown_click_cakelorrovo = "event:/in_game/flowertown/flowertown_click_cakelorrovo";
        public static string fx_flowertown_click_addition = "event:/in_game/flowertown/flowertown_click_addition";

        /// <summary>
        /// Venice events, paired with bank inga03 in AudioBridging.
        /// </summary>
        public static string fx_venice_make_fryingpan = "event:/in_game/venice/venice_make_fryingpan";
        public static string fx_venice_make_tiramisucake = "event:/in_game/venice/venice_make_tiramisucake";
        public static string fx_venice_make_rumcake = "event:/in_game/venice/venice_make_rumcake";
        public static string fx_venice_make_drink = "event:/in_game/venice/venice_make_drink";
        public static string fx_venice_click_material = "event:/in_game/venice/venice_click_material";
        public static string fx_venice_click_lorrovo = "event:/in_game/venice/venice_click_lorrovo";
        public static string fx_venice_click_addition = "event:/in_game/venice/venice_click_addition";
        #endregion
        #region UI
        /// <summary>
        /// More ui folder events. Like every ui path here, none of them has an entry in the
        /// AudioBridging table.
        /// </summary>
        public static string theme_item1 = "event:/ui/theme_item1";
        public static string theme_item2 = "event:/ui/theme_item2";

        public static string mission_chapterunlock = "event:/ui/mission_chapterunlock";
        public static string mission_startstage = "event:/ui/mission_startstage";
        public static string mission_getresources = "event:/ui/mission_getresources";

        #endregion

    }


    //音乐控制盒
    public class AudioMusicBox : UnityEngine.MonoBehaviour
    {


    }
}
