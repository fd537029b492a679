/*
 * Defines protobuf-net contracts for completing and rejecting shop orders: a completion response,
 * an envelope pairing a completion request with that response, and a reject request/response pair.
 * Each scalar member sits in a nullable backing field, so the serializer can tell "never set"
 * apart from a zero or false value. The public property hides the null behind a default, while a
 * companion Specified property, a ShouldSerialize method and a Reset method expose and control
 * presence. Each type also keeps an extension object, so wire fields it does not declare survive a
 * read and rewrite.
 */
namespace LorroVo.Network.Proto { using System;
  /// <summary>
  /// Result of a completion attempt; all four fields are optional on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderCompleteReponse")]
  public class OrderCompleteReponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means the field was absent from the incoming data or never assigned; the properties
    /// below read and write through it.
    /// </summary>
    private Proto.ErrorCode? _errorCode;
    private int? _shopId;
    private int? _orderId;
    private bool? _useDiamond;
    /// <summary>
    /// Holds wire fields this contract does not declare; it is created lazily through
    /// GetExtensionObject.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public OrderCompleteReponse() {}

    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Proto.ErrorCode errorCode
    {
      // An absent error code reads as ERROR_FAIL rather than the enum's zero value, so a response
      // with no code looks like a failure to anyone reading this property.
      get { return this._errorCode ?? Proto.ErrorCode.ERROR_FAIL; }
      set { this._errorCode = value; }
    }
    /// <summary>
    /// Hidden from XML serialization and property browsers; it only reports or toggles whether
    /// field 1 is present.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorCodeSpecified
    {
      get { return this._errorCode != null; }
      // Acts only when the requested state differs from the current one. Setting true on an unset
      // field stores the getter's fallback, so errorCodeSpecified = true on a fresh object leaves
      // _errorCode holding ERROR_FAIL. Setting false clears it to null, and repeated sets change
      // nothing.
      set { if(value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (Proto.ErrorCode?)null; }
    }
    /// <summary>
    /// protobuf-net and component-model tooling pick up the ShouldSerialize and Reset naming
    /// pattern: field 1 is written only when present, and a reset returns it to absent.
    /// </summary>
    private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
    private void ReseterrorCode() { errorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopId
    {
      // An unset shop id reads as 0, which looks the same as an explicit 0 unless shopIdSpecified
      // is checked.
      get { return this._shopId ?? default(int); }
      set { this._shopId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shopIdSpecified
    {
      get { return this._shopId != null; }
      // Same toggle as errorCodeSpecified; turning presence on for an unset id stores 0.
      set { if(value == (this._shopId == null)) this._shopId = value ? this.shopId : (int?)null; }
    }
    private bool ShouldSerializeshopId() { return shopIdSpecified; }
    private void ResetshopId() { shopIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int orderId
    {
      get { return this._orderId ?? default(int); }
      set { this._orderId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderIdSpecified
    {
      get { return this._orderId != null; }
      set { if(value == (this._orderId == null)) this._orderId = value ? this.orderId : (int?)null; }
    }
    private bool ShouldSerializeorderId() { return orderIdSpecified; }
    private void ResetorderId() { orderIdSpecified = false; }

    /// <summary>
    /// The Default data format writes the bool as a 0 or 1 varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"useDiamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool useDiamond
    {
      // Unset reads as false; useDiamondSpecified tells whether the value was actually sent.
      get { return this._useDiamond ?? default(bool); }
      set { this._useDiamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useDiamondSpecified
    {
      get { return this._useDiamond != null; }
      set { if(value == (this._useDiamond == null)) this._useDiamond = value ? this.useDiamond : (bool?)null; }
    }
    private bool ShouldSerializeuseDiamond() { return useDiamondSpecified; }
    private void ResetuseDiamond() { useDiamondSpecified = false; }
    /// <summary>
    /// Explicit IExtensible member. With createIfMissing false it can return null when no unknown
    /// fields were read; with true it allocates the holder and stores it in extensionObject.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Envelope carrying an optional completion request and an optional completion response as nested
  /// messages 1 and 2; either, both or neither may be set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderCompleteMessage")]
  public class OrderCompleteMessage : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Plain reference fields where null means absent, so no Specified companion is needed and a
    /// null member is skipped when writing.
    /// </summary>
    private Proto.OrderCompleteRequest _request = null;
    private Proto.OrderCompleteReponse _response = null;
    private global::ProtoBuf.IExtension extensionObject;
    public OrderCompleteMessage() {}

    /// <summary>
    /// DefaultValue(null) marks null as the default, so an unset request is not emitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Proto.OrderCompleteRequest request
    {
      get { return _request; }
      set { _request = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Proto.OrderCompleteReponse response
    {
      get { return _response; }
      set { _response = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for an order to be rejected, identified by an optional shop id and an optional order id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderRejectRequest")]
  public class OrderRejectRequest : global::ProtoBuf.IExtensible
  {
    private int? _shopId;
    private int? _orderId;
    private global::ProtoBuf.IExtension extensionObject;
    public OrderRejectRequest() {}

    /// <summary>
    /// Field numbers here start at 1, while OrderCompleteReponse puts shopId at field 2, so the two
    /// contracts do not line up by field number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopId
    {
      get { return this._shopId ?? default(int); }
      set { this._shopId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shopIdSpecified
    {
      get { return this._shopId != null; }
      set { if(value == (this._shopId == null)) this._shopId = value ? this.shopId : (int?)null; }
    }
    private bool ShouldSerializeshopId() { return shopIdSpecified; }
    private void ResetshopId() { shopIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int orderId
    {
      get { return this._orderId ?? default(int); }
      set { this._orderId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderIdSpecified
    {
      get { return this._orderId != null; }
      set { if(value == (this._orderId == null)) this._orderId = value ? this.orderId : (int?)null; }
    }
    private bool ShouldSerializeorderId() { return orderIdSpecified; }
    private void ResetorderId() { orderIdSpecified = false; }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

  /// <summary>
  /// Reply to a reject request, carrying shop and order ids alongside the result code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderRejectResponse")]
  public class OrderRejectResponse : global::ProtoBuf.IExtensible
  {
    private Proto.ErrorCode? _errorCode;
    private int? _shopId;
    private int? _orderId;
    private global::ProtoBuf.IExtension extensionObject;
    public OrderRejectResponse() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Proto.ErrorCode errorCode
    {
      // As in the completion response, a reply that omits field 1 reads as ERROR_FAIL to callers
      // of this property.
      get { return this._errorCode ?? Proto.ErrorCode.ERROR_FAIL; }
      set { this._errorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorCodeSpecified
    {
      get { return this._errorCode != null; }
      // Presence toggle: true on an absent code stores ERROR_FAIL, and false clears it back to
      // null.
      set { if(value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (Proto.ErrorCode?)null; }
    }
    private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
    private void ReseterrorCode() { errorCodeSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shopId
    {
      get { return this._shopId ?? default(int); }
      set { this._shopId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool shopIdSpecified
    {
      get { return this._shopId != null; }
      set { if(value == (this._shopId == null)) this._shopId = value ? this.shopId : (int?)null; }
    }
    private bool ShouldSerializeshopId() { return shopIdSpecified; }
    private void ResetshopId() { shopIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int orderId
    {
      get { return this._orderId ?? default(int); }
      set { this._orderId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderIdSpecified
    {
      get { return this._orderId != null; }
      set { if(value == (this._orderId == null)) this._orderId = value ? this.orderId : (int?)null; }
    }
    private bool ShouldSerializeorderId() { return orderIdSpecified; }
    private void ResetorderId() { orderIdSpecified = false; }
    /// <summary>
    /// Same lazy extension storage as the other contracts, held in this instance's own
    /// extensionObject field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

  }

}
