/*
 * Defines protobuf-net message contracts, each carrying one or two changed game values: either a
 * nested message such as PiggyData, NgpData, MallBoxInfo or ClothInfo, or optional scalars. Each
 * class implements IExtensible, so field numbers it does not declare are kept in a per-instance
 * extension object rather than dropped. Optional scalars are backed by nullable fields, so an
 * unset value can be told apart from zero or false. A matching Specified property and
 * ShouldSerialize/Reset pair let protobuf-net skip unset scalars when writing. The classes only
 * store data and require no particular call order.
 */
namespace LorroVo.Network.Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PiggyDataChangedLog")]
  public class PiggyDataChangedLog : global::ProtoBuf.IExtensible
  {
    public PiggyDataChangedLog() {}
    
    private PiggyData _piggyData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"piggyData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PiggyData piggyData
    {
      get { return _piggyData; }
      set { _piggyData = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare.
    /// Extensible.GetExtensionObject creates it only when createIfMissing is true, which lets such
    /// fields survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NgpDataChangedLog")]
  public class NgpDataChangedLog : global::ProtoBuf.IExtensible
  {
    public NgpDataChangedLog() {}
    
    private NgpData _ngpData = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ngpData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NgpData ngpData
    {
      get { return _ngpData; }
      set { _ngpData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MallSaleInfoChangedLog")]
  public class MallSaleInfoChangedLog : global::ProtoBuf.IExtensible
  {
    public MallSaleInfoChangedLog() {}
    
    private MallBoxInfo _boxInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boxInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MallBoxInfo boxInfo
    {
      get { return _boxInfo; }
      set { _boxInfo = value; }
    }
    /// <summary>
    /// A null value means the field was never set or was read without field 2; it is then omitted
    /// on write.
    /// </summary>
    private bool? _isLvPack;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isLvPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isLvPack
    {
      // Reading an unset field returns false, indistinguishable from an explicit false; check
      // isLvPackSpecified to tell them apart.
      get { return _isLvPack ?? default(bool); }
      set { _isLvPack = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isLvPackSpecified
    {
      get { return _isLvPack != null; }
      // Acts only when the requested state differs from the current one. Example: with _isLvPack
      // null, setting true evaluates true == true and stores this.isLvPack, which is false.
      // Setting false on a set field stores null. Setting true on an already-set field changes
      // nothing.
      set { if (value == (_isLvPack == null)) _isLvPack = value ? this.isLvPack : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize&lt;name&gt; and Reset&lt;name&gt; by naming convention,
    /// even though they are private, so renaming the property without renaming these breaks the
    /// skip-unset behaviour.
    /// </summary>
    private bool ShouldSerializeisLvPack() { return isLvPackSpecified; }
    private void ResetisLvPack() { isLvPackSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MallBoxInfoChangedLog")]
  public class MallBoxInfoChangedLog : global::ProtoBuf.IExtensible
  {
    public MallBoxInfoChangedLog() {}
    
    private MallBoxInfo _boxInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boxInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MallBoxInfo boxInfo
    {
      get { return _boxInfo; }
      set { _boxInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClothInfoChangedLog")]
  public class ClothInfoChangedLog : global::ProtoBuf.IExtensible
  {
    public ClothInfoChangedLog() {}
    
    private ClothInfo _clothInfo = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clothInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClothInfo clothInfo
    {
      get { return _clothInfo; }
      set { _clothInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapAdChangedLog")]
  public class MapAdChangedLog : global::ProtoBuf.IExtensible
  {
    public MapAdChangedLog() {}
    
    private int? _mapAdId;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so any negative id takes ten bytes on the
    /// wire instead of a zigzag encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapAdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapAdId
    {
      // Returns 0 when the id is unset; use mapAdIdSpecified to distinguish that from an explicit
      // 0.
      get { return _mapAdId ?? default(int); }
      set { _mapAdId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapAdIdSpecified
    {
      get { return _mapAdId != null; }
      // Same toggle as the other Specified setters: marking an unset id as specified stores 0,
      // marking it unspecified resets it to null so it is not written.
      set { if (value == (_mapAdId == null)) _mapAdId = value ? this.mapAdId : (int?)null; }
    }
    private bool ShouldSerializemapAdId() { return mapAdIdSpecified; }
    private void ResetmapAdId() { mapAdIdSpecified = false; }

    private int? _mapAdCooldown;
    /// <summary>
    /// Field number 2 and the TwosComplement format must match the sender's schema, or the value
    /// will be misread.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapAdCooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapAdCooldown
    {
      get { return _mapAdCooldown ?? default(int); }
      set { _mapAdCooldown = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapAdCooldownSpecified
    {
      get { return _mapAdCooldown != null; }
      // Marking an unset cooldown as specified stores 0; clearing it sets null so
      // ShouldSerializemapAdCooldown returns false.
      set { if (value == (_mapAdCooldown == null)) _mapAdCooldown = value ? this.mapAdCooldown : (int?)null; }
    }
    private bool ShouldSerializemapAdCooldown() { return mapAdCooldownSpecified; }
    private void ResetmapAdCooldown() { mapAdCooldownSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
