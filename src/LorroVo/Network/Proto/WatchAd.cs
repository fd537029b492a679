#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LorroVo.Network.Proto
{

    /// <summary>
    /// Every field of this response is optional and follows the same nullable-backing pattern, with
    /// tags 1 to 11. The tags are the wire identity, so renumbering or reusing one breaks decoding
    /// by any peer built against the current numbering. The Name values only label the schema and
    /// are never sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WatchAdResponse")]
    public class WatchAdResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 错误码
        /// </summary>
        private global::System.Nullable<ErrorCode> _errorCode;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint. A non-negative value
        /// can take as little as one byte, but a negative value takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // An absent error code reads as ERROR_FAIL, not as the enum's zero value, so a caller
            // that reads only errorCode treats a response without tag 1 as a failure. Check
            // errorCodeSpecified to tell absence from an explicitly sent ERROR_FAIL.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            // Any assignment, including ERROR_FAIL itself, marks the field present and makes tag 1
            // serialize.
            set { _errorCode = value; }
        }
        /// <summary>
        /// Browsable(false) and XmlIgnore keep this presence flag out of property grids and
        /// XmlSerializer output, so it never appears as a second data member beside errorCode.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // The setter acts only when the requested state differs from the current one. Example:
            // on a fresh object _errorCode is null, so setting true makes value == (null == null)
            // true and stores this.errorCode, which at that moment is the fallback ERROR_FAIL.
            // Setting true again changes nothing, and setting false while a code is stored clears
            // it back to null.
            set { if (value == (_errorCode == null))_errorCode = value ? this.errorCode : (global::System.Nullable<ErrorCode>)null; }
        }

        /// <summary>
        /// protobuf-net finds this method by its naming convention and calls it to decide whether
        /// to write tag 1, so only a present value reaches the wire.
        /// </summary>
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        /// <summary>
        /// Restores the unset state by clearing presence rather than by storing the fallback value.
        /// </summary>
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// 广告类型
        /// </summary>
        private global::System.Nullable<int> _adType;
        /// <summary>
        /// adType is tag 2. An explicit 0 differs from leaving it unset: the field then counts as
        /// present and tag 2 is written with value 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"adType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int adType
        {
            // Absent reads as 0, the same as a sent 0; after decoding, only adTypeSpecified tells
            // the two apart.
            get { return _adType ?? default(int); }
            set { _adType = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool adTypeSpecified
        {
            get { return _adType != null; }
            // Turning presence on from null stores this.adType, which is 0 at that moment, so the
            // field is then written as tag 2 with value 0.
            set { if (value == (_adType == null))_adType = value ? this.adType : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializeadType() => adTypeSpecified;
        private void ResetadType() => adTypeSpecified = false;

        /// <summary>
        /// 是否已经观看
        /// </summary>
        private global::System.Nullable<bool> _done;
        /// <summary>
        /// DataFormat.Default encodes the bool as a varint holding 0 or 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"done", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool done
        {
            // Absent reads as false, so doneSpecified is the only way to tell a response without
            // tag 3 from one that sent false.
            get { return _done ?? default(bool); }
            set { _done = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool doneSpecified
        {
            get { return _done != null; }
            set { if (value == (_done == null))_done = value ? this.done : (global::System.Nullable<bool>)null; }
        }

        private bool ShouldSerializedone() => doneSpecified;
        private void Resetdone() => doneSpecified = false;

        /// <summary>
        /// 主广告观看次数
        /// </summary>
        private global::System.Nullable<int> _mainAdWatchCount;
        /// <summary>
        /// The main, level and sign counts use tags 4, 6 and 7. Each is an independent optional
        /// int, so any one can arrive without the others.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mainAdWatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mainAdWatchCount
        {
            // Absent reads as 0; mainAdWatchCountSpecified separates that from a count of 0 that
            // was actually sent.
            get { return _mainAdWatchCount ?? default(int); }
            set { _mainAdWatchCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool mainAdWatchCountSpecified
        {
            get { return _mainAdWatchCount != null; }
            set { if (value == (_mainAdWatchCount == null))_mainAdWatchCount = value ? this.mainAdWatchCount : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializemainAdWatchCount() => mainAdWatchCountSpecified;
        private void ResetmainAdWatchCount() => mainAdWatchCountSpecified = false;

        /// <summary>
        /// 主广告冷却时间
        /// </summary>
        private global::System.Nullable<int> _mainAdCooldown;
        /// <summary>
        /// The cooldown is a bare int. The contract fixes no unit, so its scale is whatever both
        /// peers agree on.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mainAdCooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mainAdCooldown
        {
            // Absent reads as 0; mainAdCooldownSpecified separates that from a cooldown of 0 that
            // was actually sent.
            get { return _mainAdCooldown ?? default(int); }
            set { _mainAdCooldown = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool mainAdCooldownSpecified
        {
            get { return _mainAdCooldown != null; }
            set { if (value == (_mainAdCooldown == null))_mainAdCooldown = value ? this.mainAdCooldown : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializemainAdCooldown() => mainAdCooldownSpecified;
        private void ResetmainAdCooldown() => mainAdCooldownSpecified = false;

        /// <summary>
        /// 通关广告次数
        /// </summary>
        private global::System.Nullable<int> _levelAdWatchCount;
        /// <summary>
        /// levelAdWatchCount at tag 6 follows the same rules as the other counts: optional, and 0
        /// when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"levelAdWatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int levelAdWatchCount
        {
            get { return _levelAdWatchCount ?? default(int); }
            set { _levelAdWatchCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool levelAdWatchCountSpecified
        {
            get { return _levelAdWatchCount != null; }
            set { if (value == (_levelAdWatchCount == null))_levelAdWatchCount = value ? this.levelAdWatchCount : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializelevelAdWatchCount() => levelAdWatchCountSpecified;
        private void ResetlevelAdWatchCount() => levelAdWatchCountSpecified = false;

        /// <summary>
        /// 签到广告次数
        /// </summary>
        private global::System.Nullable<int> _signAdWatchCount;
        /// <summary>
        /// signAdWatchCount at tag 7 is optional and reads 0 when absent, like the other counts.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"signAdWatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int signAdWatchCount
        {
            get { return _signAdWatchCount ?? default(int); }
            set { _signAdWatchCount = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool signAdWatchCountSpecified
        {
            get { return _signAdWatchCount != null; }
            set { if (value == (_signAdWatchCount == null))_signAdWatchCount = value ? this.signAdWatchCount : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializesignAdWatchCount() => signAdWatchCountSpecified;
        private void ResetsignAdWatchCount() => signAdWatchCountSpecified = false;

        /// <summary>
        /// 任务ID
        /// </summary>
        private global::System.Nullable<int> _questId;
        /// <summary>
        /// questId (tag 8) and questSlotId (tag 9) are separate optional ints. Nothing here links
        /// their presence, so either may arrive without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int questId
        {
            get { return _questId ?? default(int); }
            set { _questId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool questIdSpecified
        {
            get { return _questId != null; }
            // As with the other ints, marking questId present without assigning it stores 0, and 0
            // is then written under tag 8.
            set { if (value == (_questId == null))_questId = value ? this.questId : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializequestId() => questIdSpecified;
        private void ResetquestId() => questIdSpecified = false;

        /// <summary>
        /// 任务插槽ID
        /// </summary>
        private global::System.Nullable<int> _questSlotId;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"questSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int questSlotId
        {
            get { return _questSlotId ?? default(int); }
            set { _questSlotId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool questSlotIdSpecified
        {
            get { return _questSlotId != null; }
            set { if (value == (_questSlotId == null))_questSlotId = value ? this.questSlotId : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializequestSlotId() => questSlotIdSpecified;
        private void ResetquestSlotId() => questSlotIdSpecified = false;

        /// <summary>
        /// 能量ID
        /// </summary>
        private global::System.Nullable<int> _energyId;
        /// <summary>
        /// energyId here uses tag 10, while TakeInfinityHPRequest and TakeInfinityHPResponse carry
        /// a field of the same name under tags 1 and 2. Tags are scoped to each message, so the
        /// same name needs no shared number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"energyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energyId
        {
            get { return _energyId ?? default(int); }
            set { _energyId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energyIdSpecified
        {
            get { return _energyId != null; }
            set { if (value == (_energyId == null))_energyId = value ? this.energyId : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializeenergyId() => energyIdSpecified;
        private void ResetenergyId() => energyIdSpecified = false;

        /// <summary>
        /// 道具ID
        /// </summary>
        private global::System.Nullable<int> _itemId;
        /// <summary>
        /// itemId at tag 11 is the highest tag in this message. Any added field needs a number not
        /// already used by tags 1 to 11.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId ?? default(int); }
            set { _itemId = value; }
        }

        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool itemIdSpecified
        {
            get { return _itemId != null; }
            set { if (value == (_itemId == null))_itemId = value ? this.itemId : (global::System.Nullable<int>)null; }
        }

        private bool ShouldSerializeitemId() => itemIdSpecified;
        private void ResetitemId() => itemIdSpecified = false;

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so
        /// re-serializing a decoded response can write them back out. It stays null until a caller
        /// asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation keeps the extension accessor off the public
        /// surface. The shared helper creates the store lazily through the ref field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The wrapper holds at most a request under tag 1 and a response under tag 2. Either may be
    /// null, and a null one is not written, so the wrapper can carry either side of the exchange.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WatchAdMessage")]
    public class WatchAdMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This field has no initializer, but a reference field starts null anyway, so it behaves
        /// the same as _response below.
        /// </summary>
        private WatchAdRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WatchAdRequest request
        {
            // Returns null when tag 1 was absent on decode, so callers must null-check it before
            // reading request fields.
            get { return _request; }
            set { _request = value; }
        }
        private WatchAdResponse _response = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WatchAdResponse response
        {
            // Returns null when tag 2 was absent. A non-null response that lacks an errorCode
            // still reads ERROR_FAIL.
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so its body is empty unless the extension store holds data. Inside the
    /// wrapper, a non-null instance still writes tag 1 with a zero-length body, which marks the
    /// request as present.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateAdDataRequest")]
    public class UpdateAdDataRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an optional error code at tag 1 with an optional AdData sub-message at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateAdDataResponse")]
    public class UpdateAdDataResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 错误码
        /// </summary>
        private global::System.Nullable<ErrorCode> _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // As in the other responses, a missing code reads as ERROR_FAIL.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null))_errorCode = value ? this.errorCode : (global::System.Nullable<ErrorCode>)null; }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// Unlike the scalar fields, adData needs no Specified flag: null already means absent, and
        /// a null value is not written.
        /// </summary>
        private AdData _adData;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"adData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AdData adData
        {
            // Returns null when tag 2 was absent. Nothing here ties adData's presence to the
            // errorCode value, so callers must null-check it.
            get { return _adData; }
            set { _adData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same wrapper shape as WatchAdMessage: the request at tag 1 and the response at tag 2, each
    /// null when absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateAdDataMessage")]
    public class UpdateAdDataMessage : global::ProtoBuf.IExtensible
    {
        private UpdateAdDataRequest _request = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateAdDataRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private UpdateAdDataResponse _response = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateAdDataResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Another request with no fields; only a non-null instance in the wrapper's tag 1 shows that
    /// one was sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateMapAdRequest")]
    public class UpdateMapAdRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The response carries only an error code, so that code is its whole content; a missing tag 1
    /// decodes as ERROR_FAIL.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateMapAdResponse")]
    public class UpdateMapAdResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 错误码
        /// </summary>
        private global::System.Nullable<ErrorCode> _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // Marking presence on a fresh instance stores ERROR_FAIL, so such a response
            // serializes as a failure.
            set { if (value == (_errorCode == null))_errorCode = value ? this.errorCode : (global::System.Nullable<ErrorCode>)null; }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper for the map-ad exchange; the request and response are each optional and null when
    /// absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateMapAdMessage")]
    public class UpdateMapAdMessage : global::ProtoBuf.IExtensible
    {
        private UpdateMapAdRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateMapAdRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private UpdateMapAdResponse _response = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateMapAdResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The only field is energyId at tag 1. If it is never set, the request is written empty and
    /// the receiver reads 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TakeInfinityHPRequest")]
    public class TakeInfinityHPRequest : global::ProtoBuf.IExtensible
    {
        private global::System.Nullable<int> _energyId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"energyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energyId
        {
            get { return _energyId ?? default(int); }
            // Assigning any int, including 0, marks the field present, so tag 1 is written.
            set { _energyId = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energyIdSpecified
        {
            get { return _energyId != null; }
            set { if (value == (_energyId == null))_energyId = value ? this.energyId : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializeenergyId() => energyIdSpecified;
        private void ResetenergyId() => energyIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Returns an energyId at tag 2 beside the error code at tag 1. Each field's presence is
    /// tracked separately, so a response can carry a code without an id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TakeInfinityHPResponse")]
    public class TakeInfinityHPResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 错误码
        /// </summary>
        private global::System.Nullable<ErrorCode> _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null))_errorCode = value ? this.errorCode : (global::System.Nullable<ErrorCode>)null; }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// 能量ID
        /// </summary>
        private global::System.Nullable<int> _energyId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"energyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energyId
        {
            // Absent reads as 0; energyIdSpecified shows whether an id was actually sent.
            get { return _energyId ?? default(int); }
            set { _energyId = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool energyIdSpecified
        {
            get { return _energyId != null; }
            set { if (value == (_energyId == null))_energyId = value ? this.energyId : (global::System.Nullable<int>)null; }
        }
        private bool ShouldSerializeenergyId() => energyIdSpecified;
        private void ResetenergyId() => energyIdSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper for the infinity-HP take exchange, with request and response at tags 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TakeInfinityHPMessage")]
    public class TakeInfinityHPMessage : global::ProtoBuf.IExtensible
    {
        private TakeInfinityHPRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeInfinityHPRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private TakeInfinityHPResponse _response = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeInfinityHPResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Has no fields; as with the other empty requests, sending one means putting a non-null
    /// instance in its wrapper.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateInfinityHPRequest")]
    public class UpdateInfinityHPRequest : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only an error code, with the same ERROR_FAIL fallback when it is absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateInfinityHPResponse")]
    public class UpdateInfinityHPResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// 错误码
        /// </summary>
        private global::System.Nullable<ErrorCode> _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Xml.Serialization.XmlIgnore]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // Setting this true on a fresh instance stores ERROR_FAIL, the getter's fallback, so a
            // response marked present without an assigned code serializes as a failure.
            set { if (value == (_errorCode == null))_errorCode = value ? this.errorCode : (global::System.Nullable<ErrorCode>)null; }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// Each instance has its own store. Copying values property by property does not carry
        /// undeclared tags across, because this field is private and is not a property.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
