/*
 * Numbers the kinds of change a protobuf message can name, one member per kind, each member name
 * beginning with LT_ and ending in Changed. The values run from 1 to 33 with no gaps, and each
 * ProtoEnum Name and Value repeats the member's C# name and number, so the number is what goes on
 * the wire.
 */
using ProtoBuf;
namespace LorroVo.Network.Proto
{
    [ProtoContract(Name = @"LogType")]
    public enum LogType
    {
        /// <summary>
        /// Numbering starts at 1, so 0, which is default(LogType) in C#, has no named member; a
        /// field that was never set holds that unnamed value, and ToString returns "0" for it.
        /// </summary>
        [ProtoEnum(Name = @"LT_ExpChanged", Value = 1)]
        LT_ExpChanged = 1,

        [ProtoEnum(Name = @"LT_ItemChanged", Value = 2)]
        LT_ItemChanged = 2,

        [ProtoEnum(Name = @"LT_ToolChanged", Value = 3)]
        LT_ToolChanged = 3,

        [ProtoEnum(Name = @"LT_ChapterChanged", Value = 4)]
        LT_ChapterChanged = 4,

        [ProtoEnum(Name = @"LT_GameLevelChanged", Value = 5)]
        LT_GameLevelChanged = 5,

        [ProtoEnum(Name = @"LT_ShopChanged", Value = 6)]
        LT_ShopChanged = 6,

        [ProtoEnum(Name = @"LT_ShopLevelChanged", Value = 7)]
        LT_ShopLevelChanged = 7,

        [ProtoEnum(Name = @"LT_ShopBuildingChanged", Value = 8)]
        LT_ShopBuildingChanged = 8,

        [ProtoEnum(Name = @"LT_UpdateHPTimeChanged", Value = 9)]
        LT_UpdateHPTimeChanged = 9,

        [ProtoEnum(Name = @"LT_DailyQuestInfoChanged", Value = 10)]
        LT_DailyQuestInfoChanged = 10,

        [ProtoEnum(Name = @"LT_DailyQuestSlotChanged", Value = 11)]
        LT_DailyQuestSlotChanged = 11,

        [ProtoEnum(Name = @"LT_AchievementChanged", Value = 12)]
        LT_AchievementChanged = 12,

        [ProtoEnum(Name = @"LT_GameFunctionChanged", Value = 13)]
        LT_GameFunctionChanged = 13,

        [ProtoEnum(Name = @"LT_SevenDayQuestChanged", Value = 14)]
        LT_SevenDayQuestChanged = 14,

        [ProtoEnum(Name = @"LT_MailChanged", Value = 15)]
        LT_MailChanged = 15,

        [ProtoEnum(Name = @"LT_SpecialLevelDataChanged", Value = 16)]
        LT_SpecialLevelDataChanged = 16,

        [ProtoEnum(Name = @"LT_SevenDayDataChanged", Value = 17)]
        LT_SevenDayDataChanged = 17,

        /// <summary>
        /// Values 18 to 22 all share the LT_Illus prefix and sit next to each other.
        /// </summary>
        [ProtoEnum(Name = @"LT_IllusChefExpChanged", Value = 18)]
        LT_IllusChefExpChanged = 18,

        [ProtoEnum(Name = @"LT_IllusChefGiftChanged", Value = 19)]
        LT_IllusChefGiftChanged = 19,

        [ProtoEnum(Name = @"LT_IllusBadgeChanged", Value = 20)]
        LT_IllusBadgeChanged = 20,

        [ProtoEnum(Name = @"LT_IllusCustomerChanged", Value = 21)]
        LT_IllusCustomerChanged = 21,

        [ProtoEnum(Name = @"LT_IllusFoodChanged", Value = 22)]
        LT_IllusFoodChanged = 22,

        [ProtoEnum(Name = @"LT_InfinityHPTimeChanged", Value = 23)]
        LT_InfinityHPTimeChanged = 23,

        [ProtoEnum(Name = @"LT_ShopOrderChanged", Value = 24)]
        LT_ShopOrderChanged = 24,

        [ProtoEnum(Name = @"LT_TradeOrderChanged", Value = 25)]
        LT_TradeOrderChanged = 25,

        [ProtoEnum(Name = @"LT_PiggyDataChanged", Value = 26)]
        LT_PiggyDataChanged = 26,

        [ProtoEnum(Name = @"LT_NgpDataChanged", Value = 27)]
        LT_NgpDataChanged = 27,

        /// <summary>
        /// Values 28 to 30 all share the LT_Mall prefix.
        /// </summary>
        [ProtoEnum(Name = @"LT_MallRechargeInfoChanged", Value = 28)]
        LT_MallRechargeInfoChanged = 28,

        [ProtoEnum(Name = @"LT_MallSaleInfoChanged", Value = 29)]
        LT_MallSaleInfoChanged = 29,

        [ProtoEnum(Name = @"LT_MallBoxInfoChanged", Value = 30)]
        LT_MallBoxInfoChanged = 30,

        [ProtoEnum(Name = @"LT_ClothInfoChanged", Value = 31)]
        LT_ClothInfoChanged = 31,

        [ProtoEnum(Name = @"LT_MapAdChanged", Value = 32)]
        LT_MapAdChanged = 32,

        /// <summary>
        /// 33 is the last value, so with no gaps the enum has exactly 33 members, one for each
        /// number from 1 to 33.
        /// </summary>
        [ProtoEnum(Name = @"LT_StatItemChanged", Value = 33)]
        LT_StatItemChanged = 33,
    }
}
