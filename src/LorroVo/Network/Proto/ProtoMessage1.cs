/*
 * Defines protobuf-net contracts for several request/response exchanges: game initialisation,
 * focus, reading and writing KV pairs, plus the empty UpdateHP request and the slot and cloth
 * records nested in the init response. Each exchange has three classes. A request class, a
 * response class, and a *Message wrapper that holds either or both as optional fields 1 and 2.
 * Optional scalars are stored as nullables, so absence survives a round trip. Repeated fields are
 * getter-only lists that are never null. Each class keeps unknown wire fields in a private
 * extension object.
 */
using System;

namespace LorroVo.Network.Proto
{
    /// <summary>
    /// Pairs a slot number with a cloth id, and is carried repeatedly inside ClothData. Both fields
    /// are optional, so a decoded SlotInfo may have neither set.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"SlotInfo")]
    public class SlotInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null here means the field was absent on the wire. The public property hides this by
        /// reading 0, so presence must be checked through slotIdSpecified.
        /// </summary>
        private int? _slotId;
        /// <summary>
        /// The tag number 1, not the property name, is what identifies this field on the wire.
        /// Renumbering breaks compatibility with peers using the existing schema. TwosComplement
        /// writes a plain varint, so a negative id takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotId
        {
            // An unset field and an explicit 0 both read as 0 here.
            get { return _slotId ?? default(int); }
            // Any assignment marks the field as present, including assigning 0, so 0 is then
            // written out.
            set { _slotId = value; }
        }

        /// <summary>
        /// Presence flag for slotId. It is hidden from XML serialization and designer property
        /// grids so it is not treated as data.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool slotIdSpecified
        {
            get { return _slotId != null; }
            // Only acts when the requested state differs from the current one. Setting true on an
            // unset field stores default(int), so it becomes a present 0. Setting false on a
            // present 5 clears it to null. Setting true on a present 5 changes nothing.
            set { if (value == (_slotId == null)) _slotId = value ? slotId : (int?)null; }
        }

        /// <summary>
        /// protobuf-net finds this private method by its ShouldSerialize+name pattern and skips the
        /// field when it returns false.
        /// </summary>
        private bool ShouldSerializeslotId() { return slotIdSpecified; }

        /// <summary>
        /// Found by the Reset+name pattern; it returns the field to the absent state rather than to
        /// 0.
        /// </summary>
        private void ResetslotId() { slotIdSpecified = false; }

        private int? _clothId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"clothId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int clothId
        {
            get { return _clothId ?? default(int); }
            set { _clothId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool clothIdSpecified
        {
            get { return _clothId != null; }
            set { if (value == (_clothId == null)) _clothId = value ? clothId : (int?)null; }
        }

        private bool ShouldSerializeclothId() { return clothIdSpecified; }

        private void ResetclothId() { clothIdSpecified = false; }

        /// <summary>
        /// Lazily created store for fields this contract does not declare, so they are kept when a
        /// message is decoded and re-encoded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reached only through IExtensible.
        /// Extensible.GetExtensionObject creates the store only when createIfMissing is true and
        /// may otherwise return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Describes one owned cloth by id and expiry, and is carried repeatedly in ClothData. It
    /// follows the same nullable-plus-Specified pattern as SlotInfo.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"ClothInfo")]
    public class ClothInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Absent and 0 are told apart only through tidSpecified.
        /// </summary>
        private int? _tid;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid
        {
            get { return _tid ?? default(int); }
            set { _tid = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tidSpecified
        {
            get { return _tid != null; }
            // Same transition rules as the other Specified setters. Enabling an unset tid stores
            // 0, and disabling clears it.
            set { if (value == (_tid == null)) _tid = value ? tid : (int?)null; }
        }

        private bool ShouldSerializetid() { return tidSpecified; }

        private void Resettid() { tidSpecified = false; }

        /// <summary>
        /// Stored as a 32-bit signed value. The unit is not set by this class, and an unset expiry
        /// reads as 0.
        /// </summary>
        private int? _expireTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int expireTime
        {
            get { return _expireTime ?? default(int); }
            set { _expireTime = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool expireTimeSpecified
        {
            get { return _expireTime != null; }
            // Setting true when unset makes expireTime a present 0, which peers will then receive
            // explicitly.
            set { if (value == (_expireTime == null)) _expireTime = value ? expireTime : (int?)null; }
        }

        private bool ShouldSerializeexpireTime() { return expireTimeSpecified; }

        private void ResetexpireTime() { expireTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Groups the slot assignments and the cloth list. It is reached through
    /// GameInitResponse.clothData.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"ClothData")]
    public class ClothData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and getter-only, so the list is never null or replaced. protobuf-net appends
        /// decoded items into it. An empty list writes nothing, so empty and absent cannot be told
        /// apart.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SlotInfo> _slotInfos = new global::System.Collections.Generic.List<SlotInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"slotInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SlotInfo> slotInfos
        {
            get { return _slotInfos; }
        }

        /// <summary>
        /// Same pattern as slotInfos. Items keep wire order and duplicates are kept as separate
        /// entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ClothInfo> _clothInfos = new global::System.Collections.Generic.List<ClothInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"clothInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ClothInfo> clothInfos
        {
            get { return _clothInfos; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries no fields of its own; only its presence inside GameInitMessage signals the request.
    /// Encoded alone it produces no bytes apart from any preserved extension data.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GameInitRequest")]
    public class GameInitRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Bundles the player state returned after init. It holds an error code, nested objects that
    /// may be null, and repeated lists that are empty when not sent.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GameInitResponse")]
    public class GameInitResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the error code was not on the wire.
        /// </summary>
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // An absent code reads as ERROR_FAIL rather than 0. A response without field 1
            // therefore looks like a failure unless errorCodeSpecified is checked.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // Enabling presence on an unset code stores ERROR_FAIL, because the fallback getter is
            // what gets captured, not a zero value.
            set { if (value == (_errorCode == null)) _errorCode = value ? errorCode : (ErrorCode?)null; }
        }

        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }

        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Reference-typed optional member. Null means absent and is not written. The
        /// DefaultValue(null) attribute marks null as the default for component-model tools.
        /// </summary>
        private PlayerBaseInfo _baseInfo;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"baseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public PlayerBaseInfo baseInfo
        {
            get { return _baseInfo; }
            set { _baseInfo = value; }
        }

        /// <summary>
        /// Repeated field 3. Like every list in this class it is created at construction, so
        /// callers can enumerate it without a null check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemInfo> _itemData = new global::System.Collections.Generic.List<ItemInfo>();
        [global::ProtoBuf.ProtoMember(3, Name = @"itemData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> itemData
        {
            get { return _itemData; }
        }

        private readonly global::System.Collections.Generic.List<KitchenToolInfo> _toolData = new global::System.Collections.Generic.List<KitchenToolInfo>();
        [global::ProtoBuf.ProtoMember(4, Name = @"toolData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KitchenToolInfo> toolData
        {
            get { return _toolData; }
        }

        private readonly global::System.Collections.Generic.List<ChapterInfo> _chapterData = new global::System.Collections.Generic.List<ChapterInfo>();
        [global::ProtoBuf.ProtoMember(5, Name = @"chapterData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChapterInfo> chapterData
        {
            get { return _chapterData; }
        }

        private readonly global::System.Collections.Generic.List<GameLevelInfo> _levelData = new global::System.Collections.Generic.List<GameLevelInfo>();
        [global::ProtoBuf.ProtoMember(6, Name = @"levelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameLevelInfo> levelData
        {
            get { return _levelData; }
        }

        private readonly global::System.Collections.Generic.List<ShopInfo> _shopData = new global::System.Collections.Generic.List<ShopInfo>();
        [global::ProtoBuf.ProtoMember(7, Name = @"shopData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ShopInfo> shopData
        {
            get { return _shopData; }
        }

        private DailyQuestData _dailyQuestData;
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"dailyQuestData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public DailyQuestData dailyQuestData
        {
            get { return _dailyQuestData; }
            set { _dailyQuestData = value; }
        }

        private readonly global::System.Collections.Generic.List<AchievementInfo> _achievementData = new global::System.Collections.Generic.List<AchievementInfo>();
        [global::ProtoBuf.ProtoMember(9, Name = @"achievementData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AchievementInfo> achievementData
        {
            get { return _achievementData; }
        }

        /// <summary>
        /// Repeated plain integers. With no IsPacked option, protobuf-net writes each element under
        /// its own tag, and negative values take ten bytes each.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _functionData = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(10, Name = @"functionData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> functionData
        {
            get { return _functionData; }
        }

        /// <summary>
        /// Optional nested object; null when the peer did not send field 11.
        /// </summary>
        private SevenDayGoalData _sdgData;
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"sdgData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public SevenDayGoalData sdgData
        {
            get { return _sdgData; }
            set { _sdgData = value; }
        }

        /// <summary>
        /// Optional; null when field 12 is absent.
        /// </summary>
        private SignData _signData;
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"signData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public SignData signData
        {
            get { return _signData; }
            set { _signData = value; }
        }

        private readonly global::System.Collections.Generic.List<MailInfo> _mailData = new global::System.Collections.Generic.List<MailInfo>();
        [global::ProtoBuf.ProtoMember(13, Name = @"mailData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MailInfo> mailData
        {
            get { return _mailData; }
        }

        /// <summary>
        /// Optional; null when field 14 is absent.
        /// </summary>
        private OrderData _orderData;
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"orderData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public OrderData orderData
        {
            get { return _orderData; }
            set { _orderData = value; }
        }

        private GuideData _guideData;
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"guideData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GuideData guideData
        {
            get { return _guideData; }
            set { _guideData = value; }
        }

        /// <summary>
        /// Optional; null when field 16 is absent.
        /// </summary>
        private IllusData _illusData;
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"illusData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public IllusData illusData
        {
            get { return _illusData; }
            set { _illusData = value; }
        }

        private AdData _adData;
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"adData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public AdData adData
        {
            get { return _adData; }
            set { _adData = value; }
        }

        /// <summary>
        /// Optional; null when field 18 is absent.
        /// </summary>
        private ActivityData _activityData;
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"activityData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ActivityData activityData
        {
            get { return _activityData; }
            set { _activityData = value; }
        }

        private MallData _mallData;
        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = @"mallData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public MallData mallData
        {
            get { return _mallData; }
            set { _mallData = value; }
        }

        private MiscData _miscData;
        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = @"miscData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public MiscData miscData
        {
            get { return _miscData; }
            set { _miscData = value; }
        }

        /// <summary>
        /// Links to the ClothData contract defined above. Null when field 21 is absent, so callers
        /// must check it before reading slotInfos or clothInfos.
        /// </summary>
        private ClothData _clothData;
        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = @"clothData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ClothData clothData
        {
            get { return _clothData; }
            set { _clothData = value; }
        }

        /// <summary>
        /// Keeps tags above 21, or any unknown tag from the peer, so they survive a re-encode of
        /// this response.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper for the init exchange. Field 1 carries the request and field 2 the response. Nothing
    /// here stops both from being set or both from being null.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GameInitMessage")]
    public class GameInitMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null when the message has no request part.
        /// </summary>
        private GameInitRequest _request;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GameInitRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        /// <summary>
        /// Null when the message has no response part; readers must check before use.
        /// </summary>
        private GameInitResponse _response;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GameInitResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty request, used like GameInitRequest: its presence in the wrapper is the whole payload.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GameFocusRequest")]
    public class GameFocusRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns an error code and a 64-bit time value.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GameFocusResponse")]
    public class GameFocusResponse : global::ProtoBuf.IExtensible
    {
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // As in GameInitResponse, a missing code reads as ERROR_FAIL.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null)) _errorCode = value ? errorCode : (ErrorCode?)null; }
        }

        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }

        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// 64-bit value whose unit is not set here. Unset reads as 0, so use currentTimeSpecified
        /// before treating 0 as a real time.
        /// </summary>
        private long? _currentTime;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"currentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long currentTime
        {
            get { return _currentTime ?? default(long); }
            set { _currentTime = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool currentTimeSpecified
        {
            get { return _currentTime != null; }
            // Enabling presence on an unset time stores 0L. Disabling it drops the value.
            set { if (value == (_currentTime == null)) _currentTime = value ? currentTime : (long?)null; }
        }

        private bool ShouldSerializecurrentTime() { return currentTimeSpecified; }

        private void ResetcurrentTime() { currentTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper for the focus exchange, with request at tag 1 and response at tag 2, mirroring the
    /// other *Message classes.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GameFocusMessage")]
    public class GameFocusMessage : global::ProtoBuf.IExtensible
    {
        private GameFocusRequest _request;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GameFocusRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        private GameFocusResponse _response;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GameFocusResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty request. The reply carries the data.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetKVRequest")]
    public class GetKVRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns the stored KV entries along with an error code.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetKVResponse")]
    public class GetKVResponse : global::ProtoBuf.IExtensible
    {
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // An absent code reads as ERROR_FAIL, so an empty response looks like a failure.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null)) _errorCode = value ? errorCode : (ErrorCode?)null; }
        }

        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }

        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Entries keep wire order. This class does not collapse duplicate keys, so callers see
        /// every entry the peer sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KV> _data = new global::System.Collections.Generic.List<KV>();
        [global::ProtoBuf.ProtoMember(2, Name = @"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KV> data
        {
            get { return _data; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper for the read exchange, with request at tag 1 and response at tag 2.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetKVMessage")]
    public class GetKVMessage : global::ProtoBuf.IExtensible
    {
        private GetKVRequest _request;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GetKVRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        private GetKVResponse _response;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public GetKVResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries the entries to store. The list is never null, and an empty list encodes to nothing.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"SetKVRequest")]
    public class SetKVRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only, so callers fill it with Add rather than by assigning a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KV> _kvs = new global::System.Collections.Generic.List<KV>();
        [global::ProtoBuf.ProtoMember(1, Name = @"kvs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KV> kvs
        {
            get { return _kvs; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns an error code plus a KV list at tag 2. Note that in GetKVResponse the KV list is
    /// named data rather than kvs.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"SetKVResponse")]
    public class SetKVResponse : global::ProtoBuf.IExtensible
    {
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // Missing code reads as ERROR_FAIL, as in the other responses.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null)) _errorCode = value ? errorCode : (ErrorCode?)null; }
        }

        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }

        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Empty when the peer sends no entries. This class does not require it to match the
        /// request's list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<KV> _kvs = new global::System.Collections.Generic.List<KV>();
        [global::ProtoBuf.ProtoMember(2, Name = @"kvs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<KV> kvs
        {
            get { return _kvs; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper for the write exchange, with request at tag 1 and response at tag 2.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"SetKVMessage")]
    public class SetKVMessage : global::ProtoBuf.IExtensible
    {
        private SetKVRequest _request;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public SetKVRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        private SetKVResponse _response;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public SetKVResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so an encoded instance is empty apart from any preserved extension data.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateHPRequest")]
    public class UpdateHPRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
