/*
 * Defines a protobuf-net message that carries one change-log record: an enum Type plus 33 optional
 * sub-messages for different kinds of change, on field numbers 2 to 34. Type is kept in a nullable
 * backing field, so the message can tell "never set" apart from a real value. TypeSpecified and
 * ShouldSerializeType use that difference to decide whether Type is written out. Each payload is a
 * plain reference that stays null unless it is assigned or read from the wire. Unknown fields are
 * kept through the IExtensible hook so they survive a read-then-write round trip.
 */
using System;
using LorroVo.Network.Proto;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
    /// <summary>
    /// The contract name LogEntry is the message name protobuf-net uses for this class, and
    /// Serializable also allows .NET field-based serialization of the same object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LogEntry")]
    public class LogEntry : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means Type was never set or was reset. The public getter hides this by falling back
        /// to LT_ExpChanged, so only TypeSpecified reveals whether a value is actually present.
        /// </summary>
        private LogType? _Type;

        /// <summary>
        /// Nothing in this class ties Type to which of these payloads is filled; any number of them
        /// may be non-null at once, and each one left null is simply not written.
        /// </summary>
        private ExpChangedLog _ExpChanged;
        private ItemChangedLog _ItemChanged;
        private ToolChangedLog _ToolChanged;
        private ChapterChangedLog _ChapterChanged;
        private GameLevelChangedLog _GameLevelChanged;
        private ShopChangedLog _ShopChanged;
        private ShopLevelChangedLog _ShopLevelChanged;
        private ShopBuildingChangedLog _ShopBuildingChanged;
        private UpdateHPTimeChangedLog _UpdateHPTimeChanged;
        private DailyQuestInfoChangedLog _DailyQuestInfoChanged;
        private DailyQuestSlotChangedLog _DailyQuestSlotChanged;
        private AchievementChangedLog _AchievementChanged;
        private GameFunctionChangedLog _GameFunctionChanged;
        private SevenDayQuestChangedLog _SevenDayQuestChanged;
        private MailChangedLog _MailChanged;
        private SpecialLevelDataChangedLog _SpecialLevelDataChanged;
        private SevenDayDataChangedLog _SevenDayDataChanged;
        private IllusChefExpChangedLog _IllusChefExpChanged;
        private IllusChefGiftChangedLog _IllusChefGiftChanged;
        private IllusBadgeChangedLog _IllusBadgeChanged;
        private IllusCustomerChangedLog _IllusCustomerChanged;
        private IllusFoodChangedLog _IllusFoodChanged;
        private InfinityHPTimeChangedLog _InfinityHPTimeChanged;
        private ShopOrderChangedLog _ShopOrderChanged;
        private TradeOrderChangedLog _TradeOrderChanged;
        private PiggyDataChangedLog _PiggyDataChanged;
        private NgpDataChangedLog _NgpDataChanged;
        private MallRechargeInfoChangedLog _MallRechargeInfoChanged;
        private MallSaleInfoChangedLog _MallSaleInfoChanged;
        private MallBoxInfoChangedLog _MallBoxInfoChanged;
        private ClothInfoChangedLog _ClothInfoChanged;
        private MapAdChangedLog _MapAdChanged;
        private StatItemChangedLog _StatItemChanged;
        
        /// <summary>
        /// Field 1 is optional. TwosComplement writes the enum's integer value as a plain varint,
        /// and on read an absent field 1 leaves _Type null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public LogType Type
        {
            // An unset Type reads as LT_ExpChanged. A reader cannot tell a stored LT_ExpChanged
            // from a missing field through this getter alone.
            get { return _Type ?? LogType.LT_ExpChanged; }
            set { _Type = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this presence flag out of XmlSerializer output, and Browsable(false)
        /// hides it from property grids, so only Type itself is shown.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool TypeSpecified
        {
            // True exactly when a value was assigned or read from the wire, including an
            // explicitly assigned LT_ExpChanged.
            get { return _Type != null; }
            // Acts only when the requested state differs from the current one. If _Type is null
            // and true is assigned, Type returns LT_ExpChanged, so that value is stored. If _Type
            // holds a value and false is assigned, it becomes null. Assigning true to a field that
            // is already set keeps its current value.
            set { if (value == (_Type == null)) _Type = value ? Type : (LogType?)null; }
        }
        /// <summary>
        /// protobuf-net and component-model tooling look up this ShouldSerialize pattern by name,
        /// so Type is written only when TypeSpecified is true.
        /// </summary>
        private bool ShouldSerializeType() { return TypeSpecified; }
        /// <summary>
        /// Picked up by name as the Reset pattern, so resetting the property clears the stored
        /// value rather than writing the LT_ExpChanged fallback.
        /// </summary>
        private void ResetType() { TypeSpecified = false; }
        
        /// <summary>
        /// Embedded sub-message on field 2. DefaultValue(null) marks null as the default, so an
        /// unassigned payload adds no bytes; field numbers must stay fixed, or older data is read
        /// into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ExpChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ExpChangedLog ExpChanged
        {
            get { return _ExpChanged; }
            set { _ExpChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ItemChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemChangedLog ItemChanged
        {
            get { return _ItemChanged; }
            set { _ItemChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ToolChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ToolChangedLog ToolChanged
        {
            get { return _ToolChanged; }
            set { _ToolChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ChapterChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChapterChangedLog ChapterChanged
        {
            get { return _ChapterChanged; }
            set { _ChapterChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GameLevelChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelChangedLog GameLevelChanged
        {
            get { return _GameLevelChanged; }
            set { _GameLevelChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ShopChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopChangedLog ShopChanged
        {
            get { return _ShopChanged; }
            set { _ShopChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ShopLevelChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopLevelChangedLog ShopLevelChanged
        {
            get { return _ShopLevelChanged; }
            set { _ShopLevelChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ShopBuildingChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopBuildingChangedLog ShopBuildingChanged
        {
            get { return _ShopBuildingChanged; }
            set { _ShopBuildingChanged = value; }
        }
        
        /// <summary>
        /// Same optional embedded-message pattern as the members above; on read, a missing field 10
        /// leaves this null rather than creating an empty object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"UpdateHPTimeChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateHPTimeChangedLog UpdateHPTimeChanged
        {
            get { return _UpdateHPTimeChanged; }
            set { _UpdateHPTimeChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"DailyQuestInfoChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DailyQuestInfoChangedLog DailyQuestInfoChanged
        {
            get { return _DailyQuestInfoChanged; }
            set { _DailyQuestInfoChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"DailyQuestSlotChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DailyQuestSlotChangedLog DailyQuestSlotChanged
        {
            get { return _DailyQuestSlotChanged; }
            set { _DailyQuestSlotChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"AchievementChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AchievementChangedLog AchievementChanged
        {
            get { return _AchievementChanged; }
            set { _AchievementChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"GameFunctionChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameFunctionChangedLog GameFunctionChanged
        {
            get { return _GameFunctionChanged; }
            set { _GameFunctionChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"SevenDayQuestChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SevenDayQuestChangedLog SevenDayQuestChanged
        {
            get { return _SevenDayQuestChanged; }
            set { _SevenDayQuestChanged = value; }
        }
        
        /// <summary>
        /// Field 16 follows the same rule: setting it to null removes it from the next write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"MailChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MailChangedLog MailChanged
        {
            get { return _MailChanged; }
            set { _MailChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"SpecialLevelDataChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SpecialLevelDataChangedLog SpecialLevelDataChanged
        {
            get { return _SpecialLevelDataChanged; }
            set { _SpecialLevelDataChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"SevenDayDataChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SevenDayDataChangedLog SevenDayDataChanged
        {
            get { return _SevenDayDataChanged; }
            set { _SevenDayDataChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"IllusChefExpChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IllusChefExpChangedLog IllusChefExpChanged
        {
            get { return _IllusChefExpChanged; }
            set { _IllusChefExpChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"IllusChefGiftChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IllusChefGiftChangedLog IllusChefGiftChanged
        {
            get { return _IllusChefGiftChanged; }
            set { _IllusChefGiftChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"IllusBadgeChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IllusBadgeChangedLog IllusBadgeChanged
        {
            get { return _IllusBadgeChanged; }
            set { _IllusBadgeChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"IllusCustomerChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IllusCustomerChangedLog IllusCustomerChanged
        {
            get { return _IllusCustomerChanged; }
            set { _IllusCustomerChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"IllusFoodChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IllusFoodChangedLog IllusFoodChanged
        {
            get { return _IllusFoodChanged; }
            set { _IllusFoodChanged = value; }
        }
        
        /// <summary>
        /// Field 24. Any payload can be replaced by assigning a new object; the old reference is
        /// simply dropped, with no merging done here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"InfinityHPTimeChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InfinityHPTimeChangedLog InfinityHPTimeChanged
        {
            get { return _InfinityHPTimeChanged; }
            set { _InfinityHPTimeChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"ShopOrderChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopOrderChangedLog ShopOrderChanged
        {
            get { return _ShopOrderChanged; }
            set { _ShopOrderChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"TradeOrderChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TradeOrderChangedLog TradeOrderChanged
        {
            get { return _TradeOrderChanged; }
            set { _TradeOrderChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"PiggyDataChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PiggyDataChangedLog PiggyDataChanged
        {
            get { return _PiggyDataChanged; }
            set { _PiggyDataChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"NgpDataChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NgpDataChangedLog NgpDataChanged
        {
            get { return _NgpDataChanged; }
            set { _NgpDataChanged = value; }
        }
        
        /// <summary>
        /// Field 29. The getter returns the stored reference itself, so changes made through it
        /// show up in this entry's next serialization.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"MallRechargeInfoChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MallRechargeInfoChangedLog MallRechargeInfoChanged
        {
            get { return _MallRechargeInfoChanged; }
            set { _MallRechargeInfoChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"MallSaleInfoChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MallSaleInfoChangedLog MallSaleInfoChanged
        {
            get { return _MallSaleInfoChanged; }
            set { _MallSaleInfoChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"MallBoxInfoChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MallBoxInfoChangedLog MallBoxInfoChanged
        {
            get { return _MallBoxInfoChanged; }
            set { _MallBoxInfoChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"ClothInfoChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ClothInfoChangedLog ClothInfoChanged
        {
            get { return _ClothInfoChanged; }
            set { _ClothInfoChanged = value; }
        }
        
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"MapAdChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MapAdChangedLog MapAdChanged
        {
            get { return _MapAdChanged; }
            set { _MapAdChanged = value; }
        }
        
        /// <summary>
        /// Field 34 is the highest number used here, so any higher field from the wire is kept in
        /// the extension object instead of a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"StatItemChanged", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public StatItemChangedLog StatItemChanged
        {
            get { return _StatItemChanged; }
            set { _StatItemChanged = value; }
        }
        
        
        /// <summary>
        /// Holds fields read from the wire whose numbers match no ProtoMember here, and stays null
        /// until protobuf-net asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so the extension hook is reachable only through IExtensible. The
        /// library helper creates the buffer on demand when createIfMissing is true; otherwise it
        /// returns the existing one, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
