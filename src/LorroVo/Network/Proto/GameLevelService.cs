/*
 * Defines protobuf-net message contracts for request and response pairs that unlock chapter
 * phases, sides, customers and counters. Each request names a chapter and one item id. Each
 * response starts with an error code at tag 1 and repeats the ids one tag higher than in the
 * request. Every field is optional and kept in a nullable backing value. The public getter hides
 * absence behind a default, while the Specified flag and the ShouldSerialize and Reset members let
 * serializers write only the fields that were set. Wire fields with undeclared tags are held in a
 * per-instance extension object and written back out.
 */
using System;
using System.ComponentModel;
namespace LorroVo.Network.Proto
{
    /// <summary>
    /// Response whose fields, in tag order, are an error code, a chapter id, a phase id and a gift
    /// id. The contract name is what schema tools see; the binary wire format depends only on the
    /// tag numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelPhaseUnlockResponse")]
    public class GameLevelPhaseUnlockResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field never arrived or was never set. This backing value is the only
        /// state that separates an absent field from one holding the default.
        /// </summary>
        private ErrorCode? _errorCode;
        /// <summary>
        /// TwosComplement writes the enum's integer value as a plain varint. Changing tag 1 would
        /// stop this type from reading messages that use the old number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // An absent error code reads as ERROR_FAIL, so a reply without field 1 looks like a
            // failure to any caller that checks only this property. Use errorCodeSpecified to tell
            // the two cases apart.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            // Any assignment marks the field present, even an assignment of ERROR_FAIL, so the
            // value is then written on serialization.
            set { _errorCode = value; }
        }
        /// <summary>
        /// XmlIgnore keeps this flag out of XML output and Browsable(false) hides it from property
        /// grids. protobuf-net and XmlSerializer both recognise the Specified suffix as a presence
        /// flag.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // Acts only when the requested state differs from the current one. Setting true on an
            // unset field stores the getter's default, here ERROR_FAIL, so it is then sent
            // explicitly. Setting false clears the value to null. Setting true on a field that
            // already holds a value leaves that value unchanged.
            set { if (value == (_errorCode==null)) _errorCode = value ? this.errorCode : (ErrorCode?)null;}
        }
        /// <summary>
        /// Found by naming convention rather than called directly. When it returns false, the field
        /// is left out of the output entirely.
        /// </summary>
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        /// <summary>
        /// Also found by naming convention, for example by a property grid's reset command. It
        /// returns the field to absent rather than to zero.
        /// </summary>
        private void ReseterrorCode() { errorCodeSpecified = false; }
        private int? _chapterId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            // An unset chapter id reads as 0, just like an explicit 0. A receiver that must tell
            // them apart has to check chapterIdSpecified.
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            // Example: on a new instance, chapterIdSpecified = true stores 0, so the serialized
            // message carries tag 2 with value 0 instead of omitting it.
            set { if (value == (_chapterId==null)) _chapterId = value ? this.chapterId : (int?)null;}
        }
        private bool ShouldSerializechapterId() { return chapterIdSpecified; }
        private void ResetchapterId() { chapterIdSpecified = false; }
        private int? _phaseId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"phaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int phaseId
        {
            // An absent phase id also reads as 0; phaseIdSpecified is the only way to see whether
            // tag 3 arrived.
            get { return _phaseId ?? default(int); }
            set { _phaseId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool phaseIdSpecified
        {
            get { return _phaseId != null; }
            set { if (value == (_phaseId==null)) _phaseId = value ? this.phaseId : (int?)null;}
        }
        private bool ShouldSerializephaseId() { return phaseIdSpecified; }
        private void ResetphaseId() { phaseIdSpecified = false; }
        /// <summary>
        /// Tag 4 appears only in this response type; the other responses in this namespace end at
        /// tag 3.
        /// </summary>
        private int? _giftId;
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int giftId
        {
            // With no gift id present this returns 0, so 0 cannot serve as a real gift id unless
            // callers also check giftIdSpecified.
            get { return _giftId ?? default(int); }
            set { _giftId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool giftIdSpecified
        {
            get { return _giftId != null; }
            set { if (value == (_giftId==null)) _giftId = value ? this.giftId : (int?)null;}
        }
        private bool ShouldSerializegiftId() { return giftIdSpecified; }
        private void ResetgiftId() { giftIdSpecified = false; }
        /// <summary>
        /// Holds wire fields whose tags this class does not declare, so they survive a read
        /// followed by a re-write instead of being dropped.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit implementation used by protobuf-net. With createIfMissing false it returns
        /// whatever is stored, which stays null until unknown data has been read or storage has
        /// been requested.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Request with a chapter id at tag 1 and a side id at tag 2. An empty instance serializes to
    /// no fields at all, and reading it back yields 0 for both ids.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelSideUnlockRequest")]
    public class GameLevelSideUnlockRequest : global::ProtoBuf.IExtensible
    {
        private int? _chapterId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            // Turning this on for an unset chapter stores 0 and sends it. Turning it off drops the
            // field from the request.
            set { if (value == (_chapterId==null)) _chapterId = value ? this.chapterId : (int?)null;}
        }
        private bool ShouldSerializechapterId() { return chapterIdSpecified; }
        private void ResetchapterId() { chapterIdSpecified = false; }
        private int? _sideId;
        /// <summary>
        /// The side id is tag 2 here but tag 3 in GameLevelSideUnlockResponse, because the response
        /// puts its error code at tag 1. The request and response types therefore cannot be read as
        /// each other.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"sideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sideId
        {
            get { return _sideId ?? default(int); }
            set { _sideId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sideIdSpecified
        {
            get { return _sideId != null; }
            set { if (value == (_sideId==null)) _sideId = value ? this.sideId : (int?)null;}
        }
        private bool ShouldSerializesideId() { return sideIdSpecified; }
        private void ResetsideId() { sideIdSpecified = false; }
        /// <summary>
        /// Kept per instance, so each message carries only its own unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Response to the side unlock request: the error code comes first, then the chapter id and
    /// side id, each one tag higher than in the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelSideUnlockResponse")]
    public class GameLevelSideUnlockResponse : global::ProtoBuf.IExtensible
    {
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // As in the other responses, a missing field 1 reads as ERROR_FAIL.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode==null)) _errorCode = value ? this.errorCode : (ErrorCode?)null;}
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }
        private int? _chapterId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            set { if (value == (_chapterId==null)) _chapterId = value ? this.chapterId : (int?)null;}
        }
        private bool ShouldSerializechapterId() { return chapterIdSpecified; }
        private void ResetchapterId() { chapterIdSpecified = false; }
        private int? _sideId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"sideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sideId
        {
            // Absent and 0 read the same through this getter; sideIdSpecified shows which case
            // applies.
            get { return _sideId ?? default(int); }
            set { _sideId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool sideIdSpecified
        {
            get { return _sideId != null; }
            // Setting true on an absent side id writes tag 3 with value 0 on the next
            // serialization.
            set { if (value == (_sideId==null)) _sideId = value ? this.sideId : (int?)null;}
        }
        private bool ShouldSerializesideId() { return sideIdSpecified; }
        private void ResetsideId() { sideIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Request naming a chapter at tag 1 and a customer at tag 2, using the same optional-field
    /// pattern as the other requests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameLevelCustomerUnlockRequest")]
    public class GameLevelCustomerUnlockRequest : global::ProtoBuf.IExtensible
    {
        private int? _chapterId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            set { if (value == (_chapterId == null)) _chapterId = value ? this.chapterId : (int?)null; }
        }
        private bool ShouldSerializechapterId() { return chapterIdSpecified; }
        private void ResetchapterId() { chapterIdSpecified = false; }

        /// <summary>
        /// Assigning 0 to customerId still marks it present and writes tag 2 with value 0, unlike
        /// leaving it unset.
        /// </summary>
        private int? _customerId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"customerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int customerId
        {
            get { return _customerId ?? default(int); }
            set { _customerId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool customerIdSpecified
        {
            get { return _customerId != null; }
            // Setting false while a value is held clears it, so a later read of customerId returns
            // 0.
            set { if (value == (_customerId == null)) _customerId = value ? this.customerId : (int?)null; }
        }
        private bool ShouldSerializecustomerId() { return customerIdSpecified; }
        private void ResetcustomerId() { customerIdSpecified = false; }
        /// <summary>
        /// Filled lazily through the interface method below; nothing else in this class reads it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Response to the customer unlock request, with the error code, chapter id and customer id at
    /// tags 1, 2 and 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameLevelCustomerUnlockResponse")]
    public class GameLevelCustomerUnlockResponse : global::ProtoBuf.IExtensible
    {
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // Defaults to ERROR_FAIL when absent, like every other response here.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // Turning this on for an absent code stores ERROR_FAIL, so the reply then reports
            // failure explicitly on the wire.
            set { if (value == (_errorCode == null)) _errorCode = value ? this.errorCode : (ErrorCode?)null; }
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }
        private int? _chapterId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            set { if (value == (_chapterId == null)) _chapterId = value ? this.chapterId : (int?)null; }
        }
        private bool ShouldSerializechapterId() { return chapterIdSpecified; }
        private void ResetchapterId() { chapterIdSpecified = false; }

        private int? _customerId;
        /// <summary>
        /// The customer id is tag 3 here and tag 2 in the request. Keep these numbers in step with
        /// the peer's schema when editing either type.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"customerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int customerId
        {
            get { return _customerId ?? default(int); }
            set { _customerId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool customerIdSpecified
        {
            get { return _customerId != null; }
            set { if (value == (_customerId == null)) _customerId = value ? this.customerId : (int?)null; }
        }
        private bool ShouldSerializecustomerId() { return customerIdSpecified; }
        private void ResetcustomerId() { customerIdSpecified = false; }
        /// <summary>
        /// Preserves any fields with tags other than 1 to 3, so re-serializing this reply keeps
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request naming a chapter at tag 1 and a counter at tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelCounterUnlockRequest")]
    public class GameLevelCounterUnlockRequest : global::ProtoBuf.IExtensible
    {
        private int? _chapterId;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            set { if (value == (_chapterId==null)) _chapterId = value ? this.chapterId : (int?)null;}
        }
        private bool ShouldSerializechapterId() { return chapterIdSpecified; }
        private void ResetchapterId() { chapterIdSpecified = false; }

        private int? _counterId;
        /// <summary>
        /// Negative ids are valid for an int field, but under TwosComplement they encode as
        /// ten-byte varints.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"counterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int counterId
        {
            get { return _counterId ?? default(int); }
            set { _counterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool counterIdSpecified
        {
            get { return _counterId != null; }
            // Turning this on for an unset counter stores 0 and turning it off clears it. A
            // request that matches the current state changes nothing.
            set { if (value == (_counterId==null)) _counterId = value ? this.counterId : (int?)null;}
        }
        private bool ShouldSerializecounterId() { return counterIdSpecified; }
        private void ResetcounterId() { counterIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Response to the counter unlock request, with the error code, chapter id and counter id at
    /// tags 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelCounterUnlockResponse")]
    public class GameLevelCounterUnlockResponse : global::ProtoBuf.IExtensible
    {
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // A reply without tag 1 reads as ERROR_FAIL; use errorCodeSpecified to see whether the
            // code was actually sent.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // Same toggle rule as the other flags: on for an absent code stores ERROR_FAIL, and
            // off removes the code from the output.
            set { if (value == (_errorCode==null)) _errorCode = value ? this.errorCode : (ErrorCode?)null;}
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }
        private int? _chapterId;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chapterId
        {
            get { return _chapterId ?? default(int); }
            set { _chapterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chapterIdSpecified
        {
            get { return _chapterId != null; }
            set { if (value == (_chapterId==null)) _chapterId = value ? this.chapterId : (int?)null;}
        }
        private bool ShouldSerializechapterId() { return chapterIdSpecified; }
        private void ResetchapterId() { chapterIdSpecified = false; }
        private int? _counterId;
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"counterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int counterId
        {
            // An absent counter id reads as 0; counterIdSpecified distinguishes that from an
            // explicit 0.
            get { return _counterId ?? default(int); }
            set { _counterId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool counterIdSpecified
        {
            get { return _counterId != null; }
            set { if (value == (_counterId==null)) _counterId = value ? this.counterId : (int?)null;}
        }
        private bool ShouldSerializecounterId() { return counterIdSpecified; }
        private void ResetcounterId() { counterIdSpecified = false; }
        /// <summary>
        /// Preserves any fields with tags other than 1 to 3, so re-serializing this reply keeps
        /// them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
