using ProtoBuf;
namespace LorroVo.Network.Proto
{
    /// <summary>
    /// A daily quest slot's state (DailyQuestSlotInfo.status).
    /// </summary>
    [ProtoContract(Name = @"EnumDailyState")]
    public enum EnumDailyState
    {
        [ProtoEnum(Name = @"DAILY_STATE_STARTED", Value = 1)]
        DAILY_STATE_STARTED = 1,
        [ProtoEnum(Name = @"DAILY_STATE_COOLDOWN", Value = 2)]
        DAILY_STATE_COOLDOWN = 2,
    }

    /// <summary>
    /// What a watched ad is for (WatchAdRequest.adType), as AdvertType numbers them.
    /// </summary>
    [ProtoContract(Name = @"EnumAdType")]
    public enum EnumAdType
    {
        [ProtoEnum(Name = @"ADTYPE_DAILY_QUEST", Value = 3)]
        ADTYPE_DAILY_QUEST = 3,
    }
}
