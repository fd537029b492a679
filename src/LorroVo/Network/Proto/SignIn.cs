/*
 * Defines the protobuf-net contracts for five client–server exchanges: achievement reward claims,
 * sign-data updates, sign-in, seven-day quest reward claims and marking mail as read. Each
 * exchange has a Message wrapper that carries an optional request as field 1 and an optional
 * response as field 2. Each scalar is held in a nullable backing field. Its Specified property and
 * its ShouldSerialize/Reset pair let protobuf-net write only values that were set, while the
 * public getter returns a fallback when nothing was set. Every contract keeps an extension store
 * so that fields with unrecognised numbers survive a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
    /// <summary>
    /// Reply to an achievement reward claim, carrying the status as field 1 and the achievement it
    /// refers to as field 2.
    /// </summary>
    [ProtoContract(Name = "AchievementGetRewardResponse")]
    [Serializable]
    public class AchievementGetRewardResponse : IExtensible
    {
        public AchievementGetRewardResponse() { }

        /// <summary>
        /// TwosComplement writes the enum's integer as a plain varint. If the field is absent, the
        /// getter reports ERROR_FAIL rather than a success value, so a reply with no status reads
        /// as a failure.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = "errorCode", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get { return _errorCode == null ? ErrorCode.ERROR_FAIL : _errorCode.Value; }
            set { _errorCode = value; }
        }
        /// <summary>
        /// The setter acts only when the requested state differs from the current one, because
        /// value == (_errorCode == null) is true only then. For example, setting true on an unset
        /// field stores the getter's fallback, ERROR_FAIL, so that value is then written. Setting
        /// false clears the field, and repeating either call changes nothing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null)) _errorCode = value ? this.errorCode : (ErrorCode?)null; }
        }
        /// <summary>
        /// protobuf-net finds these private methods by their name pattern, ShouldSerialize or Reset
        /// followed by the property name. Renaming the property without renaming them silently
        /// stops them from being used.
        /// </summary>
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = "achievementId", DataFormat = DataFormat.TwosComplement)]
        public int achievementId
        {
            // An unset id reads as 0, the same as an id explicitly sent as 0. Only
            // achievementIdSpecified tells the two apart.
            get { return _achievementId == null ? 0 : _achievementId.Value; }
            set { _achievementId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore, Browsable(false)]
        public bool achievementIdSpecified
        {
            get { return _achievementId != null; }
            set { if (value == (_achievementId == null)) _achievementId = value ? this.achievementId : (int?)null; }
        }
        private bool ShouldSerializeachievementId() { return achievementIdSpecified; }
        private void ResetachievementId() { achievementIdSpecified = false; }

        private ErrorCode? _errorCode;
        private int? _achievementId;
        /// <summary>
        /// Stays null until protobuf-net or a caller asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to Extensible, which allocates the store on demand through the ref field.
        /// protobuf-net keeps unknown field data there so it can be written back out.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Either side may be null, and a side that is null is simply not written. The field numbers 1
    /// and 2 must match the peer's definition for the two ends to decode each other.
    /// </summary>
    [ProtoContract(Name = @"AchievementGetRewardMessage")]
    [global::System.Serializable]
    public class AchievementGetRewardMessage : IExtensible
    {
        private AchievementGetRewardRequest _request;

        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        public AchievementGetRewardRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        private AchievementGetRewardResponse _response;

        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        public AchievementGetRewardResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so an instance encodes as zero bytes. When it is set in
    /// SignDataUpdateMessage it still appears as a zero-length field 1, and that is enough for the
    /// receiver to see a non-null request.
    /// </summary>
    [ProtoContract(Name = "SignDataUpdateRequset")]
    [Serializable]
    public class SignDataUpdateRequset : IExtensible
    {
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"SignDataUpdateResponse")]
    [Serializable]
    public class SignDataUpdateResponse : IExtensible
    {
        public SignDataUpdateResponse() { }

        /// <summary>
        /// Null until a value is set or decoded. The getter then falls back to ERROR_FAIL.
        /// </summary>
        private ErrorCode? _errorCode;
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get { return _errorCode == null ? ErrorCode.ERROR_FAIL : _errorCode.Value; }
            set { _errorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            // Works the same way as the other Specified setters: switching to true pins the
            // current getter value, and switching to false drops it.
            set { if (value == (_errorCode == null)) _errorCode = value ? this.errorCode : (ErrorCode?)null; }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// Holds the nested sign state as field 2. It remains null when the response carries no
        /// sign data, so readers must check for null before using it.
        /// </summary>
        private SignData _signData;

        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"signData", DataFormat = DataFormat.Default)]
        public SignData signData
        {
            get { return _signData; }
            set { _signData = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Pairs the empty update request with its response. The request's presence alone signals the
    /// call.
    /// </summary>
    [ProtoContract(Name = "SignDataUpdateMessage")]
    [Serializable]
    public class SignDataUpdateMessage : IExtensible
    {
        private SignDataUpdateRequset _request;
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SignDataUpdateRequset request
        {
            get { return _request; }
            set { _request = value; }
        }

        private SignDataUpdateResponse _response;
        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SignDataUpdateResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the sign-in exchange, using the same request-1 and response-2 layout as the
    /// other wrappers in this namespace.
    /// </summary>
    [ProtoContract(Name = @"SignInMessage")]
    [global::System.Serializable]
    public class SignInMessage : IExtensible
    {
        private SignInRequest _request;

        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SignInRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        private SignInResponse _response;

        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SignInResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Claims the reward for one seven-day quest, identified by field 1.
    /// </summary>
    [ProtoContract(Name = "SevenDayQuestGetRewardRequest")]
    [Serializable]
    public class SevenDayQuestGetRewardRequest : IExtensible
    {
        public SevenDayQuestGetRewardRequest() { }

        private int? _questId;
        [ProtoMember(1, IsRequired = false, Name = @"questId", DataFormat = DataFormat.TwosComplement)]
        public int questId
        {
            // Returns 0 when unset, so a request built without setting questId still serializes
            // nothing for field 1.
            get { return _questId == null ? 0 : _questId.Value; }
            set { _questId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool questIdSpecified
        {
            get { return _questId != null; }
            // For example, with _questId null, setting questIdSpecified to true stores 0, and
            // field 1 is then written as 0.
            set { if (value == (_questId == null)) _questId = value ? this.questId : (int?)null; }
        }
        private bool ShouldSerializequestId() { return questIdSpecified; }
        private void ResetquestId() { questIdSpecified = false; }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to a quest reward claim, with status as field 1 and the quest id echoed as field 2.
    /// </summary>
    [ProtoContract(Name = @"SevenDayQuestGetRewardResponse")]
    [Serializable]
    public class SevenDayQuestGetRewardResponse : IExtensible
    {
        public SevenDayQuestGetRewardResponse() { }

        private ErrorCode? _errorCode;
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // As in the other responses, a missing status reads as ERROR_FAIL.
            get { return _errorCode == null ? ErrorCode.ERROR_FAIL : _errorCode.Value; }
            set { _errorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null)) _errorCode = value ? this.errorCode : (ErrorCode?)null; }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        private int? _questId;

        [ProtoMember(2, IsRequired = false, Name = @"questId", DataFormat = DataFormat.TwosComplement)]
        public int questId
        {
            // Reads 0 if the server omitted the id.
            get { return _questId == null ? 0 : _questId.Value; }
            set { _questId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool questIdSpecified
        {
            get { return _questId != null; }
            set { if (value == (_questId == null)) _questId = value ? this.questId : (int?)null; }
        }
        private bool ShouldSerializequestId() => questIdSpecified;
        private void ResetquestId() => questIdSpecified = false;

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the seven-day quest reward exchange. Either side may be null.
    /// </summary>
    [ProtoContract(Name = @"SevenDayQuestGetRewardMessage")]
    [global::System.Serializable]
    public class SevenDayQuestGetRewardMessage : IExtensible
    {
        private SevenDayQuestGetRewardRequest _request;

        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        public SevenDayQuestGetRewardRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        private SevenDayQuestGetRewardResponse _response;

        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        public SevenDayQuestGetRewardResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Asks to mark mail as read, either everything through markAll (field 1) or specific ids
    /// through mailList (field 2).
    /// </summary>
    [ProtoContract(Name = @"MailMarkAsReadRequest")]
    [Serializable]
    public class MailMarkAsReadRequest : IExtensible
    {
        public MailMarkAsReadRequest() { }

        private bool? _markAll;
        /// <summary>
        /// DataFormat.Default encodes a bool as a varint of 0 or 1. When unset, the getter gives
        /// false and nothing is written.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"markAll", DataFormat = DataFormat.Default)]
        public bool markAll
        {
            get { return _markAll == null ? false : _markAll.Value; }
            set { _markAll = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool markAllSpecified
        {
            get { return _markAll != null; }
            set { if (value == (_markAll == null)) _markAll = value ? this.markAll : (bool?)null; }
        }
        private bool ShouldSerializemarkAll() { return markAllSpecified; }
        private void ResetmarkAll() { markAllSpecified = false; }

        /// <summary>
        /// Has no setter, so protobuf-net adds decoded ids into this existing list. Deserializing
        /// into an instance that already holds ids appends to them. Duplicates are kept.
        /// </summary>
        private readonly List<int> _mailList = new List<int>();
        /// <summary>
        /// Not marked as packed, so each id is written as its own field-2 entry. An empty list
        /// writes nothing at all.
        /// </summary>
        [ProtoMember(2, Name = @"mailList", DataFormat = DataFormat.TwosComplement)]
        public List<int> mailList
        {
            get { return _mailList; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Reply to a mark-as-read request, reporting status, the markAll flag and the affected ids.
    /// </summary>
    [ProtoContract(Name = @"MailMarkAsReadResponse")]
    [Serializable]
    public class MailMarkAsReadResponse : IExtensible
    {
        public MailMarkAsReadResponse() { }

        private ErrorCode? _errorCode;
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // An omitted status reads as ERROR_FAIL.
            get { return _errorCode == null ? ErrorCode.ERROR_FAIL : _errorCode.Value; }
            set { _errorCode = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode == null)) _errorCode = value ? this.errorCode : (ErrorCode?)null; }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        private bool? _markAll;

        /// <summary>
        /// Field 2 here is markAll. In the request, field 2 is mailList, so the two contracts do
        /// not share field numbers beyond the first.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"markAll", DataFormat = DataFormat.Default)]
        public bool markAll
        {
            get { return _markAll == null ? false : _markAll.Value; }
            set { _markAll = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public bool markAllSpecified
        {
            get { return _markAll != null; }
            // Setting this to true on an unset flag pins false as an explicit value to be written.
            set { if (value == (_markAll == null)) _markAll = value ? this.markAll : (bool?)null; }
        }
        private bool ShouldSerializemarkAll() { return markAllSpecified; }
        private void ResetmarkAll() { markAllSpecified = false; }

        /// <summary>
        /// Created with the instance and never replaced, so callers fill it in place and can rely
        /// on it never being null.
        /// </summary>
        private readonly List<int> _mailList = new List<int>();
        /// <summary>
        /// The list uses field 3 in the response and field 2 in the request. Each id is encoded as
        /// a separate varint entry.
        /// </summary>
        [ProtoMember(3, Name = @"mailList", DataFormat = DataFormat.TwosComplement)]
        public List<int> mailList
        {
            get { return _mailList; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wrapper for the mark-as-read exchange, holding an optional request and response.
    /// </summary>
    [ProtoContract(Name = @"MailMarkAsReadMessage")]
    [global::System.Serializable]
    public class MailMarkAsReadMessage : IExtensible
    {
        private MailMarkAsReadRequest _request;

        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MailMarkAsReadRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        private MailMarkAsReadResponse _response;

        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MailMarkAsReadResponse response
        {
            get { return _response; }
            set { _response = value; }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Delegates to Extensible in the same way as every other contract here, keeping
        /// unrecognised fields of the wrapper for re-serialization.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
