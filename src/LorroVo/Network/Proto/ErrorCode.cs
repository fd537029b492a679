/*
 * Numbers the result codes that protobuf messages carry, with 0 for success and the rest in
 * numeric blocks whose member names share a stem, such as level, chapter, tool or quest. Each
 * member's ProtoEnum Name repeats the C# name and its Value repeats the C# number, and protobuf
 * encodes an enum field by that number. The codes 0 to 19 have the same numbers and suffixes as
 * SysErrorCode, with ERROR_ in place of SYS_ERROR_, so for those codes a cast between the two
 * enums keeps the meaning the names give.
 */
using ProtoBuf;
namespace LorroVo.Network.Proto
{
    /// <summary>
    /// The ProtoContract Name sets the enum's schema name apart from the C# type name, so renaming
    /// the C# type alone leaves the schema name unchanged.
    /// </summary>
    [ProtoContract(Name = @"ErrorCode")]
    public enum ErrorCode
    {
        /// <summary>
        /// Zero is the default of any C# enum, so an ErrorCode field that was never set reads as
        /// ERROR_OK.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_OK", Value = 0)]
        ERROR_OK = 0,

        /// <summary>
        /// Every number is written out by hand, and C# accepts two members with the same value, so
        /// the compiler would not stop a new code from reusing an existing number; Enum.ToString on
        /// a shared number would then not reliably give one particular name.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_FAIL", Value = 1)]
        ERROR_FAIL = 1,

        [ProtoEnum(Name = @"ERROR_REQUEST_TIMEOUT", Value = 2)]
        ERROR_REQUEST_TIMEOUT = 2,

        [ProtoEnum(Name = @"ERROR_INTERNAL_SERVER_ERROR", Value = 3)]
        ERROR_INTERNAL_SERVER_ERROR = 3,

        [ProtoEnum(Name = @"ERROR_DATABASE_FAILURE", Value = 4)]
        ERROR_DATABASE_FAILURE = 4,

        [ProtoEnum(Name = @"ERROR_PROTOCOL_VERSION", Value = 5)]
        ERROR_PROTOCOL_VERSION = 5,

        /// <summary>
        /// Numbers 6 to 9 and 11 are not assigned, and SysErrorCode leaves the same gaps.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_DATA_EXCEPTION", Value = 10)]
        ERROR_DATA_EXCEPTION = 10,

        [ProtoEnum(Name = @"ERROR_INVALID_REQUEST", Value = 12)]
        ERROR_INVALID_REQUEST = 12,

        [ProtoEnum(Name = @"ERROR_AUTHENTICATION_FAILED", Value = 13)]
        ERROR_AUTHENTICATION_FAILED = 13,

        [ProtoEnum(Name = @"ERROR_DATA_BUSY", Value = 14)]
        ERROR_DATA_BUSY = 14,

        [ProtoEnum(Name = @"ERROR_FORBIDDEN", Value = 15)]
        ERROR_FORBIDDEN = 15,

        [ProtoEnum(Name = @"ERROR_SESSION_OVERLAP", Value = 16)]
        ERROR_SESSION_OVERLAP = 16,

        [ProtoEnum(Name = @"ERROR_SERVER_MAINTENANCE", Value = 17)]
        ERROR_SERVER_MAINTENANCE = 17,

        [ProtoEnum(Name = @"ERROR_SERVER_OPENING_SOON", Value = 18)]
        ERROR_SERVER_OPENING_SOON = 18,

        [ProtoEnum(Name = @"ERROR_ACCOUNT_DISABLED", Value = 19)]
        ERROR_ACCOUNT_DISABLED = 19,

        /// <summary>
        /// From 20 upward the codes belong to ErrorCode alone; SysErrorCode stops at 19.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_ACCOUNT_PASSWORD_INCORRECT", Value = 20)]
        ERROR_ACCOUNT_PASSWORD_INCORRECT = 20,

        [ProtoEnum(Name = @"ERROR_ACCOUNT_PASSWORD_LENGTH", Value = 21)]
        ERROR_ACCOUNT_PASSWORD_LENGTH = 21,

        [ProtoEnum(Name = @"ERROR_ACCOUNT_PASSWORD_INVALID", Value = 22)]
        ERROR_ACCOUNT_PASSWORD_INVALID = 22,

        [ProtoEnum(Name = @"ERROR_ACCOUNT_ALREADY_EXISTS", Value = 23)]
        ERROR_ACCOUNT_ALREADY_EXISTS = 23,

        [ProtoEnum(Name = @"ERROR_TOKEN_EXPIRED", Value = 24)]
        ERROR_TOKEN_EXPIRED = 24,

        [ProtoEnum(Name = @"ERROR_INVALID_TOKEN", Value = 25)]
        ERROR_INVALID_TOKEN = 25,

        /// <summary>
        /// The hundreds block runs from 100 to 110 without gaps.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_MONEY_NOT_ENOUGH", Value = 100)]
        ERROR_MONEY_NOT_ENOUGH = 100,

        [ProtoEnum(Name = @"ERROR_ITEM_NOT_ENOUGH", Value = 101)]
        ERROR_ITEM_NOT_ENOUGH = 101,

        [ProtoEnum(Name = @"ERROR_LEVEL_LIMIT", Value = 102)]
        ERROR_LEVEL_LIMIT = 102,

        [ProtoEnum(Name = @"ERROR_HP_NOT_ENOUGH", Value = 103)]
        ERROR_HP_NOT_ENOUGH = 103,

        [ProtoEnum(Name = @"ERROR_DIAMOND_NOT_ENOUGH", Value = 104)]
        ERROR_DIAMOND_NOT_ENOUGH = 104,

        [ProtoEnum(Name = @"ERROR_PROCUREMENT_TOKEN_NOT_ENOUGH", Value = 105)]
        ERROR_PROCUREMENT_TOKEN_NOT_ENOUGH = 105,

        [ProtoEnum(Name = @"ERROR_ITEM_EXCEED", Value = 106)]
        ERROR_ITEM_EXCEED = 106,

        [ProtoEnum(Name = @"ERROR_HP_EXCEED", Value = 107)]
        ERROR_HP_EXCEED = 107,

        [ProtoEnum(Name = @"ERROR_INVALID_ITEM_ID", Value = 108)]
        ERROR_INVALID_ITEM_ID = 108,

        [ProtoEnum(Name = @"ERROR_PINK_STAR_NOT_ENOUGH", Value = 109)]
        ERROR_PINK_STAR_NOT_ENOUGH = 109,

        [ProtoEnum(Name = @"ERROR_ITEM_REDEEM_FORBIDDEN", Value = 110)]
        ERROR_ITEM_REDEEM_FORBIDDEN = 110,

        /// <summary>
        /// Within 10001 to 10903 each hundred block starts at its 01 value: level codes at 10001,
        /// goods at 10101, chapter at 10201, shop grade at 10301, scene object and object skin at
        /// 10401, tool at 10501, quest at 10601, ACHV at 10701, check-in at 10801 and seven-day
        /// goal at 10901.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_INVALID_LEVEL_ID", Value = 10001)]
        ERROR_INVALID_LEVEL_ID = 10001,

        [ProtoEnum(Name = @"ERROR_LEVEL_LOCKED", Value = 10002)]
        ERROR_LEVEL_LOCKED = 10002,

        [ProtoEnum(Name = @"ERROR_LEVEL_PHASE_LOCKED", Value = 10003)]
        ERROR_LEVEL_PHASE_LOCKED = 10003,

        [ProtoEnum(Name = @"ERROR_LEVEL_GIFT_LOCKED", Value = 10004)]
        ERROR_LEVEL_GIFT_LOCKED = 10004,

        [ProtoEnum(Name = @"ERROR_LEVEL_GIFT_TAKEN", Value = 10005)]
        ERROR_LEVEL_GIFT_TAKEN = 10005,

        [ProtoEnum(Name = @"ERROR_LEVEL_NO_GIFT", Value = 10006)]
        ERROR_LEVEL_NO_GIFT = 10006,

        [ProtoEnum(Name = @"ERROR_LEVEL_PLAY_ONCE", Value = 10007)]
        ERROR_LEVEL_PLAY_ONCE = 10007,

        [ProtoEnum(Name = @"ERROR_INVALID_LEVEL_PHASE", Value = 10008)]
        ERROR_INVALID_LEVEL_PHASE = 10008,

        [ProtoEnum(Name = @"ERROR_INVALID_LEVEL_SIDE", Value = 10009)]
        ERROR_INVALID_LEVEL_SIDE = 10009,

        [ProtoEnum(Name = @"ERROR_LEVEL_PAHSE_UNLOCKED", Value = 10010)]
        ERROR_LEVEL_PAHSE_UNLOCKED = 10010,

        [ProtoEnum(Name = @"ERROR_LEVEL_SIDE_LOCKED", Value = 10011)]
        ERROR_LEVEL_SIDE_LOCKED = 10011,

        [ProtoEnum(Name = @"ERROR_LEVEL_SIDE_UNLOCKED", Value = 10012)]
        ERROR_LEVEL_SIDE_UNLOCKED = 10012,

        /// <summary>
        /// The level block runs from 10001 to 10015 with no gaps.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_INVALID_LEVEL_COUNTER", Value = 10013)]
        ERROR_INVALID_LEVEL_COUNTER = 10013,

        [ProtoEnum(Name = @"ERROR_LEVEL_COUNTER_LOCKED", Value = 10014)]
        ERROR_LEVEL_COUNTER_LOCKED = 10014,

        [ProtoEnum(Name = @"ERROR_LEVEL_COUNTER_UNLOCKED", Value = 10015)]
        ERROR_LEVEL_COUNTER_UNLOCKED = 10015,

        [ProtoEnum(Name = @"ERROR_INVALID_GOODS_ID", Value = 10101)]
        ERROR_INVALID_GOODS_ID = 10101,

        [ProtoEnum(Name = @"ERROR_INVALID_CHAPTER_ID", Value = 10201)]
        ERROR_INVALID_CHAPTER_ID = 10201,

        [ProtoEnum(Name = @"ERROR_CHAPTER_UNLOCKED", Value = 10202)]
        ERROR_CHAPTER_UNLOCKED = 10202,

        [ProtoEnum(Name = @"ERROR_CHAPTER_LOCKED", Value = 10203)]
        ERROR_CHAPTER_LOCKED = 10203,

        [ProtoEnum(Name = @"ERROR_MAX_SHOP_GRADE_REACHED", Value = 10301)]
        ERROR_MAX_SHOP_GRADE_REACHED = 10301,

        [ProtoEnum(Name = @"ERROR_SHOP_GRADE_LIMIT", Value = 10302)]
        ERROR_SHOP_GRADE_LIMIT = 10302,

        [ProtoEnum(Name = @"ERROR_INVALID_SCENE_OBJECT_ID", Value = 10401)]
        ERROR_INVALID_SCENE_OBJECT_ID = 10401,

        [ProtoEnum(Name = @"ERROR_SCENE_OBJECT_LOCKED", Value = 10402)]
        ERROR_SCENE_OBJECT_LOCKED = 10402,

        [ProtoEnum(Name = @"ERROR_SCENE_OBJECT_UNLOCKED", Value = 10403)]
        ERROR_SCENE_OBJECT_UNLOCKED = 10403,

        [ProtoEnum(Name = @"ERROR_INVALID_OBJECT_SKIN_ID", Value = 10404)]
        ERROR_INVALID_OBJECT_SKIN_ID = 10404,

        [ProtoEnum(Name = @"ERROR_OBJECT_SKIN_LOCKED", Value = 10405)]
        ERROR_OBJECT_SKIN_LOCKED = 10405,

        [ProtoEnum(Name = @"ERROR_OBJECT_SKIN_UNLOCKED", Value = 10406)]
        ERROR_OBJECT_SKIN_UNLOCKED = 10406,

        [ProtoEnum(Name = @"ERROR_OBJECT_SKIN_MISSMATCH", Value = 10407)]
        ERROR_OBJECT_SKIN_MISSMATCH = 10407,

        [ProtoEnum(Name = @"ERROR_INVALID_TOOL_ID", Value = 10501)]
        ERROR_INVALID_TOOL_ID = 10501,

        [ProtoEnum(Name = @"ERROR_MAX_TOOL_LEVEL_REACHED", Value = 10502)]
        ERROR_MAX_TOOL_LEVEL_REACHED = 10502,

        [ProtoEnum(Name = @"ERROR_TOOL_LOCKED", Value = 10503)]
        ERROR_TOOL_LOCKED = 10503,

        [ProtoEnum(Name = @"ERROR_INVALID_QUEST_ID", Value = 10601)]
        ERROR_INVALID_QUEST_ID = 10601,

        [ProtoEnum(Name = @"ERROR_WRONG_QUEST_STATUS", Value = 10602)]
        ERROR_WRONG_QUEST_STATUS = 10602,

        [ProtoEnum(Name = @"ERROR_INVALID_ACHV_ID", Value = 10701)]
        ERROR_INVALID_ACHV_ID = 10701,

        [ProtoEnum(Name = @"ERROR_WRONG_ACHV_STATUS", Value = 10702)]
        ERROR_WRONG_ACHV_STATUS = 10702,

        [ProtoEnum(Name = @"ERROR_INVALID_CHECK_IN_MODE", Value = 10801)]
        ERROR_INVALID_CHECK_IN_MODE = 10801,

        [ProtoEnum(Name = @"ERROR_REPEAT_CHECK_IN", Value = 10802)]
        ERROR_REPEAT_CHECK_IN = 10802,

        [ProtoEnum(Name = @"ERROR_NO_MORE_FREE_RENEWAL_TIMES", Value = 10803)]
        ERROR_NO_MORE_FREE_RENEWAL_TIMES = 10803,

        [ProtoEnum(Name = @"ERROR_NO_MORE_PAY_RENEWAL_TIMES", Value = 10804)]
        ERROR_NO_MORE_PAY_RENEWAL_TIMES = 10804,

        [ProtoEnum(Name = @"ERROR_MAX_CHECK_IN_DAYS_REACHED", Value = 10805)]
        ERROR_MAX_CHECK_IN_DAYS_REACHED = 10805,

        [ProtoEnum(Name = @"ERROR_SEVEN_DAY_GOAL_EXPIRED", Value = 10901)]
        ERROR_SEVEN_DAY_GOAL_EXPIRED = 10901,

        [ProtoEnum(Name = @"ERROR_INVALID_SEVEN_DAY_GOAL_ID", Value = 10902)]
        ERROR_INVALID_SEVEN_DAY_GOAL_ID = 10902,

        [ProtoEnum(Name = @"ERROR_WRONG_SEVEN_DAY_GOAL_STATUS", Value = 10903)]
        ERROR_WRONG_SEVEN_DAY_GOAL_STATUS = 10903,

        /// <summary>
        /// 11001 and 11002 share one hundred block, though one name is about a guide and the other
        /// about a story.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_INVALID_GUIDE_ID", Value = 11001)]
        ERROR_INVALID_GUIDE_ID = 11001,

        [ProtoEnum(Name = @"ERROR_INVALID_STORY_ID", Value = 11002)]
        ERROR_INVALID_STORY_ID = 11002,

        /// <summary>
        /// Above 11100 new runs start at 11101, 11121, 11131, 11141 and 11151, so the numbers
        /// within this block do not follow one stem per hundred.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_CHEF_GIFT_LOCKED", Value = 11101)]
        ERROR_CHEF_GIFT_LOCKED = 11101,

        [ProtoEnum(Name = @"ERROR_CHEF_GIFT_TAKEN", Value = 11102)]
        ERROR_CHEF_GIFT_TAKEN = 11102,

        [ProtoEnum(Name = @"ERROR_OUTSUIDE_THE_PERIOD", Value = 11121)]
        ERROR_OUTSUIDE_THE_PERIOD = 11121,

        [ProtoEnum(Name = @"ERROR_INFINITY_HP_TAKEN", Value = 11122)]
        ERROR_INFINITY_HP_TAKEN = 11122,

        [ProtoEnum(Name = @"ERROR_INVALID_ENERGY_ID", Value = 11123)]
        ERROR_INVALID_ENERGY_ID = 11123,

        [ProtoEnum(Name = @"ERROR_AD_NO_MORE_WATCH_TIMES", Value = 11131)]
        ERROR_AD_NO_MORE_WATCH_TIMES = 11131,

        [ProtoEnum(Name = @"ERROR_AD_WATCH_COOLDOWN", Value = 11132)]
        ERROR_AD_WATCH_COOLDOWN = 11132,

        [ProtoEnum(Name = @"ERROR_INVALID_ORDER_ID", Value = 11141)]
        ERROR_INVALID_ORDER_ID = 11141,

        [ProtoEnum(Name = @"ERROR_NO_SUCH_ORDER", Value = 11142)]
        ERROR_NO_SUCH_ORDER = 11142,

        [ProtoEnum(Name = @"ERROR_ORDER_EXPIRED", Value = 11143)]
        ERROR_ORDER_EXPIRED = 11143,

        /// <summary>
        /// The run that starts at 11151 goes without gaps through 11165 here and then resumes at
        /// 11166 further down.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_INVALID_TRADE_ORDER_TYPE", Value = 11151)]
        ERROR_INVALID_TRADE_ORDER_TYPE = 11151,

        [ProtoEnum(Name = @"ERROR_TRADE_ORDER_NOT_FOUND", Value = 11152)]
        ERROR_TRADE_ORDER_NOT_FOUND = 11152,

        [ProtoEnum(Name = @"ERROR_TRADE_ORDER_STATUS", Value = 11153)]
        ERROR_TRADE_ORDER_STATUS = 11153,

        [ProtoEnum(Name = @"ERROR_TRADE_ORDER_SHIPPED", Value = 11154)]
        ERROR_TRADE_ORDER_SHIPPED = 11154,

        [ProtoEnum(Name = @"ERROR_PIGGY_NEED_TO_PAY", Value = 11155)]
        ERROR_PIGGY_NEED_TO_PAY = 11155,

        [ProtoEnum(Name = @"ERROR_NOVICE_GIFT_PACK_PURCHASED", Value = 11156)]
        ERROR_NOVICE_GIFT_PACK_PURCHASED = 11156,

        [ProtoEnum(Name = @"ERROR_INVALID_MALL_PRODUCT_ID", Value = 11157)]
        ERROR_INVALID_MALL_PRODUCT_ID = 11157,

        [ProtoEnum(Name = @"ERROR_MALL_PRODUCT_BUYING_LIMIT", Value = 11158)]
        ERROR_MALL_PRODUCT_BUYING_LIMIT = 11158,

        [ProtoEnum(Name = @"ERROR_INVALID_SALE_EVENT_ID", Value = 11159)]
        ERROR_INVALID_SALE_EVENT_ID = 11159,

        [ProtoEnum(Name = @"ERROR_INVALID_SALE_PRODUCT_ID", Value = 11160)]
        ERROR_INVALID_SALE_PRODUCT_ID = 11160,

        [ProtoEnum(Name = @"ERROR_SALE_PRODUCT_PURCHASED", Value = 11161)]
        ERROR_SALE_PRODUCT_PURCHASED = 11161,

        [ProtoEnum(Name = @"ERROR_INVALID_SLOT_MACHINE_ID", Value = 11162)]
        ERROR_INVALID_SLOT_MACHINE_ID = 11162,

        [ProtoEnum(Name = @"ERROR_FREE_SLOT_COOLDOWN", Value = 11163)]
        ERROR_FREE_SLOT_COOLDOWN = 11163,

        [ProtoEnum(Name = @"ERROR_DAILY_FREE_SLOT_RUN_OUT", Value = 11164)]
        ERROR_DAILY_FREE_SLOT_RUN_OUT = 11164,

        [ProtoEnum(Name = @"ERROR_DAILY_SLOT_RUN_OUT", Value = 11165)]
        ERROR_DAILY_SLOT_RUN_OUT = 11165,

        /// <summary>
        /// Codes 11201 to 11207 form one block, written in two pieces: 11201 to 11204 here, and
        /// 11205 to 11207 after the 11166 to 11169 codes.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_INVALID_CARNIVAL_ID", Value = 11201)]
        ERROR_INVALID_CARNIVAL_ID = 11201,

        [ProtoEnum(Name = @"ERROR_CARNIVAL_REWARD_TAKEN", Value = 11202)]
        ERROR_CARNIVAL_REWARD_TAKEN = 11202,

        [ProtoEnum(Name = @"ERROR_INVALID_SLOT_ID", Value = 11203)]
        ERROR_INVALID_SLOT_ID = 11203,

        [ProtoEnum(Name = @"ERROR_INVALID_CLOTH_ID", Value = 11204)]
        ERROR_INVALID_CLOTH_ID = 11204,

        /// <summary>
        /// These four values, 11166 to 11169, continue the run that stopped at 11165 above but
        /// appear after the 112xx codes, so source order is not numeric order and only the explicit
        /// values count.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_DAILY_DIAMOND_LIMIT", Value = 11166)]
        ERROR_DAILY_DIAMOND_LIMIT = 11166,

        [ProtoEnum(Name = @"ERROR_PAY_CHANNEL_NOT_SUPPORTED", Value = 11167)]
        ERROR_PAY_CHANNEL_NOT_SUPPORTED = 11167,

        [ProtoEnum(Name = @"ERROR_PAY_CHANNEL_FORBIDDEN", Value = 11168)]
        ERROR_PAY_CHANNEL_FORBIDDEN = 11168,

        [ProtoEnum(Name = @"ERROR_WX_PAY_FAILED", Value = 11169)]
        ERROR_WX_PAY_FAILED = 11169,

        [ProtoEnum(Name = @"ERROR_INVALID_CLOTH_GOODS_ID", Value = 11205)]
        ERROR_INVALID_CLOTH_GOODS_ID = 11205,

        [ProtoEnum(Name = @"ERROR_CLOTH_GOODS_ID_PURCHASED", Value = 11206)]
        ERROR_CLOTH_GOODS_ID_PURCHASED = 11206,

        [ProtoEnum(Name = @"ERROR_CLOTH_ID_IN_USE", Value = 11207)]
        ERROR_CLOTH_ID_IN_USE = 11207,

        /// <summary>
        /// 11301 is the only code in the 113xx block and the highest value in the enum.
        /// </summary>
        [ProtoEnum(Name = @"ERROR_IDENTITY_TYPE_USERNAME_IS_BIND", Value = 11301)]
        ERROR_IDENTITY_TYPE_USERNAME_IS_BIND = 11301,
    }
}
