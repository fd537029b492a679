/*
 * Declares the protobuf-net contracts for activity state. OrderInfo and OrderData carry order
 * fields. EnergyInfo entries are gathered in EnergyData's repeated list. ActivityData holds an
 * EnergyData as a nested message. Scalar fields use the nullable-backing pattern: the getter
 * returns the type's default when absent, any assignment marks the field present, and the
 * Specified and ShouldSerialize members let the serializer omit unset fields. The list and the
 * nested message have no Specified member. For them, emptiness or null means absence. Each class
 * also keeps an extension object so that unknown fields are preserved.
 */
namespace LorroVo.Network.Proto
{
  /// <summary>
  /// Four optional integer fields numbered 1 to 4. A message with none of them set serializes to
  /// zero bytes and reads back with every property at 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderInfo")]
  public class OrderInfo : global::ProtoBuf.IExtensible
  {
    public OrderInfo() {}
    
    /// <summary>
    /// Null marks shopId as absent. Assigning 0 makes it present and written, which is how a stored
    /// zero differs from an unset field.
    /// </summary>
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
      // Example: on a fresh instance, setting shopIdSpecified to true stores 0 and makes the field
      // present. Setting it to false afterwards restores null and removes the field from output.
      set { if (value == (_shopId == null)) _shopId = value ? this.shopId : (int?)null; }
    }
    private bool ShouldSerializeshopId() { return shopIdSpecified; }
    private void ResetshopId() { shopIdSpecified = false; }
    
    private int? _customerId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"customerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _orderId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int orderId
    {
      get { return _orderId ?? default(int); }
      set { _orderId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool orderIdSpecified
    {
      get { return _orderId != null; }
      set { if (value == (_orderId == null)) _orderId = value ? this.orderId : (int?)null; }
    }
    private bool ShouldSerializeorderId() { return orderIdSpecified; }
    private void ResetorderId() { orderIdSpecified = false; }
    
    /// <summary>
    /// Same presence rules as the other OrderInfo fields. An expireTime that was never set reads as
    /// 0, so check expireTimeSpecified before treating 0 as a real time.
    /// </summary>
    private int? _expireTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_expireTime == null)) _expireTime = value ? this.expireTime : (int?)null; }
    }
    private bool ShouldSerializeexpireTime() { return expireTimeSpecified; }
    private void ResetexpireTime() { expireTimeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two optional integer timestamps numbered 1 and 2. Each is omitted from the output unless it
  /// has been assigned or its Specified flag has been set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderData")]
  public class OrderData : global::ProtoBuf.IExtensible
  {
    public OrderData() {}
    
    private int? _nextGenerateTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nextGenerateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextGenerateTime
    {
      get { return _nextGenerateTime ?? default(int); }
      set { _nextGenerateTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nextGenerateTimeSpecified
    {
      get { return _nextGenerateTime != null; }
      set { if (value == (_nextGenerateTime == null)) _nextGenerateTime = value ? this.nextGenerateTime : (int?)null; }
    }
    private bool ShouldSerializenextGenerateTime() { return nextGenerateTimeSpecified; }
    private void ResetnextGenerateTime() { nextGenerateTimeSpecified = false; }
    
    private int? _nextUpdateTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextUpdateTime
    {
      get { return _nextUpdateTime ?? default(int); }
      set { _nextUpdateTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nextUpdateTimeSpecified
    {
      get { return _nextUpdateTime != null; }
      set { if (value == (_nextUpdateTime == null)) _nextUpdateTime = value ? this.nextUpdateTime : (int?)null; }
    }
    private bool ShouldSerializenextUpdateTime() { return nextUpdateTimeSpecified; }
    private void ResetnextUpdateTime() { nextUpdateTimeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One entry of EnergyData.energyInfos. Three optional integers and an optional bool, each with
  /// independent presence tracking.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnergyInfo")]
  public class EnergyInfo : global::ProtoBuf.IExtensible
  {
    public EnergyInfo() {}
    
    private int? _tid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_tid == null)) _tid = value ? this.tid : (int?)null; }
    }
    private bool ShouldSerializetid() { return tidSpecified; }
    private void Resettid() { tidSpecified = false; }
    
    private int? _openTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int openTime
    {
      get { return _openTime ?? default(int); }
      set { _openTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool openTimeSpecified
    {
      get { return _openTime != null; }
      set { if (value == (_openTime == null)) _openTime = value ? this.openTime : (int?)null; }
    }
    private bool ShouldSerializeopenTime() { return openTimeSpecified; }
    private void ResetopenTime() { openTimeSpecified = false; }
    
    private int? _closeTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"closeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int closeTime
    {
      get { return _closeTime ?? default(int); }
      set { _closeTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool closeTimeSpecified
    {
      get { return _closeTime != null; }
      set { if (value == (_closeTime == null)) _closeTime = value ? this.closeTime : (int?)null; }
    }
    private bool ShouldSerializecloseTime() { return closeTimeSpecified; }
    private void ResetcloseTime() { closeTimeSpecified = false; }
    
    /// <summary>
    /// The nullable bool lets an explicit false, written to the wire, differ from an absent flag.
    /// Both read as false through the takenFlag getter.
    /// </summary>
    private bool? _takenFlag;
    /// <summary>
    /// DataFormat.Default encodes a bool as a one-byte varint, 0 or 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"takenFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool takenFlag
    {
      get { return _takenFlag ?? default(bool); }
      set { _takenFlag = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool takenFlagSpecified
    {
      get { return _takenFlag != null; }
      // Turning presence on while the flag is absent stores false. Turning it off clears the flag
      // whatever its value was.
      set { if (value == (_takenFlag == null)) _takenFlag = value ? this.takenFlag : (bool?)null; }
    }
    private bool ShouldSerializetakenFlag() { return takenFlagSpecified; }
    private void ResettakenFlag() { takenFlagSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Combines a repeated EnergyInfo field with an optional integer, so presence works differently
  /// for the two fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnergyData")]
  public class EnergyData : global::ProtoBuf.IExtensible
  {
    public EnergyData() {}
    
    /// <summary>
    /// Readonly and created eagerly, so the list is never null and callers add or remove entries in
    /// place instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EnergyInfo> _energyInfos = new global::System.Collections.Generic.List<EnergyInfo>();
    /// <summary>
    /// A repeated field has no IsRequired and no Specified member. An empty list writes nothing,
    /// and reading fills the existing list entry by entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"energyInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnergyInfo> energyInfos
    {
      // No setter is declared, so protobuf-net deserializes into this same list instance.
      get { return _energyInfos; }
    }
  
    private int? _nextUpdateTime;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextUpdateTime
    {
      get { return _nextUpdateTime ?? default(int); }
      set { _nextUpdateTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool nextUpdateTimeSpecified
    {
      get { return _nextUpdateTime != null; }
      // As elsewhere, setting true while absent stores 0. Setting false drops the value and omits
      // field 2.
      set { if (value == (_nextUpdateTime == null)) _nextUpdateTime = value ? this.nextUpdateTime : (int?)null; }
    }
    private bool ShouldSerializenextUpdateTime() { return nextUpdateTimeSpecified; }
    private void ResetnextUpdateTime() { nextUpdateTimeSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Top-level wrapper whose only declared field is a nested EnergyData message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityData")]
  public class ActivityData : global::ProtoBuf.IExtensible
  {
    public ActivityData() {}
    
    /// <summary>
    /// A reference type, so null alone marks absence and no Specified or ShouldSerialize members
    /// are declared. Readers must check for null before using energyData.
    /// </summary>
    private EnergyData _energyData;
    /// <summary>
    /// Encoded as a length-prefixed nested message under field 1, and left out entirely while the
    /// reference is null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"energyData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(EnergyData))]
    public EnergyData energyData
    {
      get { return _energyData; }
      set { _energyData = value; }
    }
    /// <summary>
    /// Holds unrecognized field numbers from incoming ActivityData bytes so they are written back
    /// out on reserialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
