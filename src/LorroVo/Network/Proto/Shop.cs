/*
 * Defines protobuf-net message contracts for shop actions: taking profit, building an object,
 * unlocking an area, and unlocking or changing an object's skin. Each optional scalar sits in a
 * nullable backing field, so a value never set can be told apart from one set to zero. The public
 * property hides that by returning a default, while the paired Specified property and the
 * ShouldSerialize and Reset methods make the serializer write only fields that hold a value.
 * Response types put an error code at field 1, and each Message type wraps one optional request
 * and one optional response as nested submessages. Every type keeps an extension object so unknown
 * fields read from the wire are written back out.
 */
namespace LorroVo.Network.Proto
{
    /// <summary>
    /// Reply to a take-profit action, carrying errorCode, shopId, profit and takeProfitTime at wire
    /// numbers 1 to 4; these numbers, not the property names, are what peers match on.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopTakeProfitResponse")]
    public class ShopTakeProfitResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null here means no code was received or assigned; errorCodeSpecified reads exactly this.
        /// </summary>
        private global::LorroVo.Network.Proto.ErrorCode? _errorCode;
        /// <summary>
        /// TwosComplement writes the enum's integer as a plain varint, so a negative member would
        /// take ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::LorroVo.Network.Proto.ErrorCode errorCode
        {
            // An absent code reads as ERROR_FAIL rather than the enum's zero member, so a caller
            // checking only this property sees ERROR_FAIL for a reply that carried no code;
            // errorCodeSpecified tells that case apart from an explicit ERROR_FAIL.
            get { return _errorCode ?? (ErrorCode)ErrorCode.ERROR_FAIL; }
            // Any assignment, ERROR_FAIL included, marks the field present, so it will be
            // serialized.
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set
            {
                // Acts only when the requested state differs from the current one: true while null
                // stores the getter's fallback, making ERROR_FAIL explicit; false while set clears
                // to null. True on a present field or false on an absent one does nothing, so a
                // stored code is never overwritten here.
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (global::LorroVo.Network.Proto.ErrorCode?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by its name pattern and skips field 1 when it returns
        /// false; renaming the property without renaming this breaks that link.
        /// </summary>
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        /// <summary>
        /// Goes through the Specified setter, so resetting an already absent field is a no-op.
        /// </summary>
        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Example: assigning shopId = 0 stores 0, so shopIdSpecified becomes true and 0 is sent;
        /// never assigning it also reads 0, but nothing is sent.
        /// </summary>
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopId
        {
            // default(int) is 0, the fallback for an absent field.
            get { return _shopId ?? default(int); }
            set { _shopId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shopIdSpecified
        {
            get { return _shopId != null; }
            set
            {
                // shopIdSpecified = true on a fresh object stores 0 explicitly; false drops any
                // stored id.
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// No range check on profit; any int, negative included, is stored and sent.
        /// </summary>
        private int? _profit;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"profit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int profit
        {
            // A zero here may mean zero profit or no field at all; only profitSpecified separates
            // them.
            get { return _profit ?? default(int); }
            set { _profit = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool profitSpecified
        {
            get { return _profit != null; }
            set
            {
                // Example: on a fresh response, profitSpecified = true sets _profit to 0 and
                // profitSpecified then reads true; a later profitSpecified = true leaves that 0
                // alone.
                if (value == (_profit == null))
                    _profit = value ? this.profit : (int?)null;
            }
        }
        /// <summary>
        /// Returning false keeps field 3 off the wire entirely rather than writing a zero.
        /// </summary>
        private bool ShouldSerializeprofit() { return profitSpecified; }
        private void Resetprofit() { profitSpecified = false; }

        /// <summary>
        /// Kept as a 32-bit int; the code fixes no unit or range for it.
        /// </summary>
        private int? _takeProfitTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"takeProfitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int takeProfitTime
        {
            // Absent reads as 0, the same as an explicit zero.
            get { return _takeProfitTime ?? default(int); }
            set { _takeProfitTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool takeProfitTimeSpecified
        {
            get { return _takeProfitTime != null; }
            set
            {
                // Same one-way guard: only a change between present and absent alters the backing
                // field.
                if (value == (_takeProfitTime == null))
                    _takeProfitTime = value ? this.takeProfitTime : (int?)null;
            }
        }
        /// <summary>
        /// Field 4 is written only when a value was assigned or takeProfitTimeSpecified was set
        /// true.
        /// </summary>
        private bool ShouldSerializetakeProfitTime() { return takeProfitTimeSpecified; }
        private void ResettakeProfitTime() { takeProfitTimeSpecified = false; }
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true, which happens when
        /// unknown fields turn up during reading.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, reachable only through IExtensible; the ref lets
        /// Extensible.GetExtensionObject create and store the extension lazily in this field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Envelope pairing a take-profit request (field 1) with its response (field 2); the code does
    /// not require either, so receivers must null-check both.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopTakeProfitMessage")]
    public class ShopTakeProfitMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means field 1 is absent from the envelope.
        /// </summary>
        private global::LorroVo.Network.Proto.ShopTakeProfitRequest _request = null;
        /// <summary>
        /// DataFormat.Default on a class type writes it as a length-delimited nested message, and
        /// with DefaultValue(null) a null reference is simply not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.ShopTakeProfitRequest request
        {
            get { return _request; }
            // Plain reference assignment: the envelope holds the caller's object, so later changes
            // to that object show up when the envelope is serialized.
            set { _request = value; }
        }
        /// <summary>
        /// Null means no response submessage; a request-only envelope leaves this unset.
        /// </summary>
        private global::LorroVo.Network.Proto.ShopTakeProfitResponse _response = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.ShopTakeProfitResponse response
        {
            // Returns null rather than an empty response when field 2 was absent.
            get { return _response; }
            set { _response = value; }
        }
        /// <summary>
        /// Unknown fields on the envelope itself are kept here, apart from those inside the nested
        /// request or response.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to build an object: shopId at field 1, objectId at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopObjectBuildRequest")]
    public class ShopObjectBuildRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unset reads as shop 0, so a sender who forgets the id still yields a readable 0 on the
        /// receiving side, but shopIdSpecified is false there.
        /// </summary>
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                // Setting shopIdSpecified to true keeps an existing id; it only fills in 0 when
                // none was set.
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        /// <summary>
        /// Controls whether field 1 is emitted at all.
        /// </summary>
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// Same nullable scheme as shopId; objectId 0 and no objectId look alike through the
        /// property.
        /// </summary>
        private int? _objectId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectId
        {
            get { return _objectId ?? default(int); }
            set { _objectId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool objectIdSpecified
        {
            get { return _objectId != null; }
            set
            {
                // False clears objectId back to absent, after which the getter returns 0 again.
                if (value == (_objectId == null))
                    _objectId = value ? this.objectId : (int?)null;
            }
        }
        /// <summary>
        /// Skips field 2 when no objectId was given.
        /// </summary>
        private bool ShouldSerializeobjectId() { return objectIdSpecified; }
        private void ResetobjectId() { objectIdSpecified = false; }
        /// <summary>
        /// Lazily created holder for unrecognized fields, kept for round trips.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Build result: errorCode at 1, then shopId at 2 and objectId at 3, so the id field numbers
    /// differ by one from the request's.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopObjectBuildResponse")]
    public class ShopObjectBuildResponse : global::ProtoBuf.IExtensible
    {
        private global::LorroVo.Network.Proto.ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::LorroVo.Network.Proto.ErrorCode errorCode
        {
            // Missing code falls back to ERROR_FAIL, not to the enum's first value.
            get { return _errorCode ?? (ErrorCode)ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set
            {
                // Turning errorCodeSpecified on for an absent code records ERROR_FAIL explicitly.
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (global::LorroVo.Network.Proto.ErrorCode?)null;
            }
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Field number 2 here against 1 in the request; copying values between the two types must
        /// go by property, not by field number.
        /// </summary>
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                // Same present/absent guard as errorCode.
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// Field 3 in this response, field 2 in the request.
        /// </summary>
        private int? _objectId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectId
        {
            get { return _objectId ?? default(int); }
            set { _objectId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool objectIdSpecified
        {
            get { return _objectId != null; }
            set
            {
                // Example: objectIdSpecified = false after objectId = 7 nulls the field; reading
                // objectId then gives 0.
                if (value == (_objectId == null))
                    _objectId = value ? this.objectId : (int?)null;
            }
        }
        /// <summary>
        /// Drives whether field 3 is written.
        /// </summary>
        private bool ShouldSerializeobjectId() { return objectIdSpecified; }
        private void ResetobjectId() { objectIdSpecified = false; }
        /// <summary>
        /// Extension store for unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Build envelope: request at 1, response at 2, both optional nested messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopObjectBuildMessage")]
    public class ShopObjectBuildMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null leaves field 1 out when serialized.
        /// </summary>
        private global::LorroVo.Network.Proto.ShopObjectBuildRequest _request = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.ShopObjectBuildRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        /// <summary>
        /// Null leaves field 2 out; a reader gets null back when it was absent.
        /// </summary>
        private global::LorroVo.Network.Proto.ShopObjectBuildResponse _response = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.ShopObjectBuildResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        /// <summary>
        /// Holds unknown fields found on the envelope.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to unlock an area in a shop: shopId at field 1, areaId at field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopAreaUnlockRequest")]
    public class ShopAreaUnlockRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Absent shopId reads 0 but stays unsent unless shopIdSpecified is set.
        /// </summary>
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        private int? _areaId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int areaId
        {
            // An unset areaId reads as 0; areaIdSpecified tells whether any area was actually
            // given.
            get { return _areaId ?? default(int); }
            set { _areaId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool areaIdSpecified
        {
            get { return _areaId != null; }
            set
            {
                // Setting areaIdSpecified true stores the current reading, 0 when unset; false
                // discards the stored id.
                if (value == (_areaId == null))
                    _areaId = value ? this.areaId : (int?)null;
            }
        }
        /// <summary>
        /// Field 2 is emitted only when an area id is present.
        /// </summary>
        private bool ShouldSerializeareaId() { return areaIdSpecified; }
        private void ResetareaId() { areaIdSpecified = false; }
        /// <summary>
        /// Lazily filled with unknown fields during reading.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to unlock a skin: shopId at 1 and skinId at 2, with no object id, unlike the
    /// change-skin request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopObjectSkinUnlockRequest")]
    public class ShopObjectSkinUnlockRequest : global::ProtoBuf.IExtensible
    {
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                // Only a switch between present and absent changes _shopId.
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// skinId 0 and no skinId both read as 0 through this property.
        /// </summary>
        private int? _skinId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skinId
        {
            get { return _skinId ?? default(int); }
            set { _skinId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skinIdSpecified
        {
            get { return _skinId != null; }
            set
            {
                // skinIdSpecified = true keeps an assigned skin; on an empty field it stores 0.
                if (value == (_skinId == null))
                    _skinId = value ? this.skinId : (int?)null;
            }
        }
        /// <summary>
        /// Omits field 2 when no skin was given.
        /// </summary>
        private bool ShouldSerializeskinId() { return skinIdSpecified; }
        private void ResetskinId() { skinIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Skin unlock result: errorCode at 1, shopId at 2, skinId at 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopObjectSkinUnlockResponse")]
    public class ShopObjectSkinUnlockResponse : global::ProtoBuf.IExtensible
    {
        private global::LorroVo.Network.Proto.ErrorCode? _errorCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::LorroVo.Network.Proto.ErrorCode errorCode
        {
            // A reply without a code reads ERROR_FAIL.
            get { return _errorCode ?? (ErrorCode)ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set
            {
                // True on an absent code stores ERROR_FAIL; false on a present code clears it.
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (global::LorroVo.Network.Proto.ErrorCode?)null;
            }
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        /// <summary>
        /// Response field 2, request field 1: numbers shift because errorCode takes 1.
        /// </summary>
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                // Same guard; an assigned id survives shopIdSpecified = true.
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// Field 3 here, field 2 in the request.
        /// </summary>
        private int? _skinId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skinId
        {
            get { return _skinId ?? default(int); }
            set { _skinId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skinIdSpecified
        {
            get { return _skinId != null; }
            set
            {
                // False nulls the skin, so the getter falls back to 0.
                if (value == (_skinId == null))
                    _skinId = value ? this.skinId : (int?)null;
            }
        }
        private bool ShouldSerializeskinId() { return skinIdSpecified; }
        private void ResetskinId() { skinIdSpecified = false; }
        /// <summary>
        /// Extension object for round-tripping unknown fields.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Skin unlock envelope holding an optional request (1) and response (2).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopObjectSkinUnlockMessage")]
    public class ShopObjectSkinUnlockMessage : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Stores the caller's request reference as is; null means field 1 is absent.
        /// </summary>
        private global::LorroVo.Network.Proto.ShopObjectSkinUnlockRequest _request = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.ShopObjectSkinUnlockRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        /// <summary>
        /// Null means no response in this envelope; field 2 is then not written.
        /// </summary>
        private global::LorroVo.Network.Proto.ShopObjectSkinUnlockResponse _response = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.ShopObjectSkinUnlockResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        /// <summary>
        /// Unknown envelope-level fields are kept here.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request to put a skin on an object: shopId at 1, objectId at 2, skinId at 3, each optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopObjectChangeSkinRequest")]
    public class ShopObjectChangeSkinRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Unset shopId reads 0 and is left off the wire.
        /// </summary>
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            set
            {
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }

        /// <summary>
        /// objectId is the one field this request has that the skin unlock request lacks.
        /// </summary>
        private int? _objectId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int objectId
        {
            get { return _objectId ?? default(int); }
            set { _objectId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool objectIdSpecified
        {
            get { return _objectId != null; }
            set
            {
                // True fills in 0 only when absent; false drops the id.
                if (value == (_objectId == null))
                    _objectId = value ? this.objectId : (int?)null;
            }
        }
        private bool ShouldSerializeobjectId() { return objectIdSpecified; }
        private void ResetobjectId() { objectIdSpecified = false; }

        /// <summary>
        /// skinId sits at field 3 here but at field 2 in the unlock request.
        /// </summary>
        private int? _skinId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skinId
        {
            get { return _skinId ?? default(int); }
            set { _skinId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool skinIdSpecified
        {
            get { return _skinId != null; }
            set
            {
                // Example: after skinId = 5, skinIdSpecified = true changes nothing;
                // skinIdSpecified = false nulls it and skinId reads 0.
                if (value == (_skinId == null))
                    _skinId = value ? this.skinId : (int?)null;
            }
        }
        /// <summary>
        /// Field 3 is written only when a skin id is present.
        /// </summary>
        private bool ShouldSerializeskinId() { return skinIdSpecified; }
        private void ResetskinId() { skinIdSpecified = false; }
        /// <summary>
        /// Lazily created store for unrecognized fields, written back on serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
