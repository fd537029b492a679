/*
 * Declares protobuf-net wire contracts for requests, responses and request/response envelopes,
 * mapped onto protocol buffer fields by the number in each ProtoMember attribute. Scalar fields
 * sit in nullable backing fields, so a field that was never set or never read stays null and is
 * left out when serializing. The matching Specified property and the ShouldSerialize and Reset
 * methods expose that presence through the library's naming convention. Envelope classes hold one
 * request at field 1 and one response at field 2. Every class implements IExtensible so that
 * fields the contract does not know are kept through a read and write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace  LorroVo.Network.Proto
{

    /// <summary>
    /// The Name given to ProtoContract is the message name used in the schema, so it should stay as
    /// it is even if the C# class is renamed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateHPResponse")]
    public class UpdateHPResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the errorCode field was absent on the wire; any value, even the enum's zero
        /// member, counts as present.
        /// </summary>
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // When absent the getter reports ERROR_FAIL rather than the enum's zero value, so a
            // response read with no errorCode field looks like a failure to callers.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            // True only when the backing field holds a value, which is the real presence test,
            // since the getter returns ERROR_FAIL either way.
            get { return _errorCode != null; }
            // Changes state only when the requested flag differs from the current one. Setting
            // true while the field is null stores the getter's fallback, ERROR_FAIL, making it
            // present. Setting false while it holds a value clears it to null. Setting true on a
            // present field keeps its value.
            set { if (value == (_errorCode== null)) _errorCode = value ? this.errorCode : (global::LorroVo.Network.Proto.ErrorCode?)null; }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerialize and Reset methods by name, so both must keep the
        /// exact property name after the prefix; they stay private because the library reaches them
        /// by reflection.
        /// </summary>
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Starts null and is filled in lazily by the library when a read meets field numbers with
        /// no matching ProtoMember, so those fields can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false this can return null, meaning no unknown fields were seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope holding an update-HP request at field 1 and its response at field 2; either or both
    /// can be null, and a null member is simply not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpdateHPMessage")]
    public class UpdateHPMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stays null after deserializing a message that carried only the response.
        /// </summary>
        private UpdateHPRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateHPRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        /// <summary>
        /// Stays null after deserializing a message that carried only the request.
        /// </summary>
        private UpdateHPResponse _response;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpdateHPResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same envelope layout as the HP one, with the request at field 1 and the response at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChapterUnlockMessage")]
    public class ChapterUnlockMessage : global::ProtoBuf.IExtensible
    {
        private ChapterUnlockRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChapterUnlockRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private ChapterUnlockResponse _response;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChapterUnlockResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same envelope layout, here for the chapter select request and response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChapterSelectMessage")]
    public class ChapterSelectMessage : global::ProtoBuf.IExtensible
    {
        private ChapterSelectRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChapterSelectRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private ChapterSelectResponse _response;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChapterSelectResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The request carries a single optional shopId at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopUpgradeRequest")]
    public class ShopUpgradeRequest : global::ProtoBuf.IExtensible
    {
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopId
        {
            // Returns 0 when absent, so a caller that must tell shop 0 apart from a missing id has
            // to check shopIdSpecified.
            get { return _shopId ?? default(int); }
            set { _shopId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shopIdSpecified
        {
            get { return _shopId != null; }
            // Setting true on an unset id stores the getter's fallback of 0. Setting false on an
            // id of 7 clears it, and shopId then reads 0 again.
            set { if (value == (_shopId== null)) _shopId = value ? this.shopId : (int?)null; }
        }
        /// <summary>
        /// Returns false for a new instance, so serializing one without setting shopId writes no
        /// bytes for field 1.
        /// </summary>
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope pairing the shop upgrade request at field 1 with its response at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopUpgradeMessage")]
    public class ShopUpgradeMessage : global::ProtoBuf.IExtensible
    {
        private ShopUpgradeRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopUpgradeRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private ShopUpgradeResponse _response;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopUpgradeResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same single-field shape as ShopUpgradeRequest: one optional shopId at field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopUpdateProfitRequest")]
    public class ShopUpdateProfitRequest : global::ProtoBuf.IExtensible
    {
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopId
        {
            get { return _shopId ?? default(int); }
            set { _shopId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shopIdSpecified
        {
            get { return _shopId != null; }
            set { if (value == (_shopId== null)) _shopId = value ? this.shopId : (int?)null; }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Holds three independent optional fields numbered 1 to 3. Reading errorCode with nothing
    /// present gives ERROR_FAIL, while reading shopId or profit with nothing present gives 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopUpdateProfitResponse")]
    public class ShopUpdateProfitResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// errorCode is field 1 in this response, ahead of shopId and profit.
        /// </summary>
        private ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set { if (value == (_errorCode== null)) _errorCode = value ? this.errorCode : (global::LorroVo.Network.Proto.ErrorCode?)null; }
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Field 2 here, unlike the requests, where shopId is field 1; the numbers must match the
        /// peer's schema.
        /// </summary>
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopId
        {
            get { return _shopId ?? default(int); }
            set { _shopId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shopIdSpecified
        {
            get { return _shopId != null; }
            set { if (value == (_shopId== null)) _shopId = value ? this.shopId : (int?)null; }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative profit still round-trips but takes
        /// ten bytes on the wire.
        /// </summary>
        private int? _profit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"profit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int profit
        {
            // A missing profit reads as 0, the same as a real zero profit; profitSpecified tells
            // the two apart.
            get { return _profit ?? default(int); }
            set { _profit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool profitSpecified
        {
            get { return _profit != null; }
            // Uses the same toggle as the other Specified setters. Setting false after profit = 50
            // clears it, and setting true afterwards stores 0, not 50.
            set { if (value == (_profit== null)) _profit = value ? this.profit : (int?)null; }
        }
        private bool ShouldSerializeprofit() { return profitSpecified; }
        private void Resetprofit() { profitSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope pairing ShopUpdateProfitRequest at field 1 with ShopUpdateProfitResponse at field
    /// 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopUpdateProfitMessage")]
    public class ShopUpdateProfitMessage : global::ProtoBuf.IExtensible
    {
        private ShopUpdateProfitRequest _request;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopUpdateProfitRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        private ShopUpdateProfitResponse _response;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopUpdateProfitResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Same single-field shape as the other shop requests, with shopId at field 1 and 0 returned
    /// when it is unset.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopTakeProfitRequest")]
    public class ShopTakeProfitRequest : global::ProtoBuf.IExtensible
    {
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopId
        {
            get { return _shopId ?? default(int); }
            set { _shopId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shopIdSpecified
        {
            get { return _shopId != null; }
            set { if (value == (_shopId== null)) _shopId = value ? this.shopId : (int?)null; }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// Each class keeps its own extension object, so unknown fields read into this request are
        /// not shared with an envelope that contains it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
