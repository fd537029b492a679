/*
 * Numbers the system result codes for protobuf messages: fifteen members whose numbers and
 * suffixes match ErrorCode's codes 0 to 19, with SYS_ERROR_ in place of ERROR_.
 */
using ProtoBuf;
namespace LorroVo.Network.Proto
{
    [ProtoContract(Name = @"SysErrorCode")]
    public enum SysErrorCode
    {
        /// <summary>
        /// Zero is default(SysErrorCode), so a field that was never set reads as SYS_ERROR_OK.
        /// </summary>
        [ProtoEnum(Name = @"SYS_ERROR_OK", Value = 0)]
        SYS_ERROR_OK = 0,

        [ProtoEnum(Name = @"SYS_ERROR_FAIL", Value = 1)]
        SYS_ERROR_FAIL = 1,

        [ProtoEnum(Name = @"SYS_ERROR_REQUEST_TIMEOUT", Value = 2)]
        SYS_ERROR_REQUEST_TIMEOUT = 2,

        [ProtoEnum(Name = @"SYS_ERROR_INTERNAL_SERVER_ERROR", Value = 3)]
        SYS_ERROR_INTERNAL_SERVER_ERROR = 3,

        [ProtoEnum(Name = @"SYS_ERROR_DATABASE_FAILURE", Value = 4)]
        SYS_ERROR_DATABASE_FAILURE = 4,

        [ProtoEnum(Name = @"SYS_ERROR_PROTOCOL_VERSION", Value = 5)]
        SYS_ERROR_PROTOCOL_VERSION = 5,

        /// <summary>
        /// Numbers 6 to 9 and 11 are skipped, the same gaps ErrorCode has, which keeps the numbers
        /// the two enums share aligned.
        /// </summary>
        [ProtoEnum(Name = @"SYS_ERROR_DATA_EXCEPTION", Value = 10)]
        SYS_ERROR_DATA_EXCEPTION = 10,

        [ProtoEnum(Name = @"SYS_ERROR_INVALID_REQUEST", Value = 12)]
        SYS_ERROR_INVALID_REQUEST = 12,

        [ProtoEnum(Name = @"SYS_ERROR_AUTHENTICATION_FAILED", Value = 13)]
        SYS_ERROR_AUTHENTICATION_FAILED = 13,

        [ProtoEnum(Name = @"SYS_ERROR_DATA_BUSY", Value = 14)]
        SYS_ERROR_DATA_BUSY = 14,

        [ProtoEnum(Name = @"SYS_ERROR_FORBIDDEN", Value = 15)]
        SYS_ERROR_FORBIDDEN = 15,

        [ProtoEnum(Name = @"SYS_ERROR_SESSION_OVERLAP", Value = 16)]
        SYS_ERROR_SESSION_OVERLAP = 16,

        [ProtoEnum(Name = @"SYS_ERROR_SERVER_MAINTENANCE", Value = 17)]
        SYS_ERROR_SERVER_MAINTENANCE = 17,

        [ProtoEnum(Name = @"SYS_ERROR_SERVER_OPENING_SOON", Value = 18)]
        SYS_ERROR_SERVER_OPENING_SOON = 18,

        /// <summary>
        /// 19 is the highest value here; ErrorCode's codes from 20 upward have no counterpart in
        /// this enum.
        /// </summary>
        [ProtoEnum(Name = @"SYS_ERROR_ACCOUNT_DISABLED", Value = 19)]
        SYS_ERROR_ACCOUNT_DISABLED = 19,
    }
}
