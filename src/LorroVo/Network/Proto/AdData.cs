/*
 * Defines the wire message for ad-related state: seven optional 32-bit integer fields numbered 1
 * to 7, serialized by protobuf-net. Each field follows one pattern: a nullable backing field
 * records whether the value is present, and a public property reads and writes it. A companion
 * Specified flag exposes or clears that presence. ShouldSerialize and Reset hooks let the
 * serializer skip absent fields. An extension slot keeps any fields this contract does not
 * declare.
 */
namespace LorroVo.Network.Proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AdData")]
  public class AdData : global::ProtoBuf.IExtensible
  {
    public AdData() {}
    
    /// <summary>
    /// Null means the field is absent, which is different from an explicit 0: a 0 that was assigned
    /// is still written to the wire, while null writes nothing.
    /// </summary>
    private int? _mainAdWatchCount;
    /// <summary>
    /// TwosComplement stores the value as a plain varint, so small non-negative counts take one or
    /// two bytes and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mainAdWatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mainAdWatchCount
    {
      // Returns 0 while the field is absent, so only mainAdWatchCountSpecified can tell an unset
      // count from a real zero.
      get { return _mainAdWatchCount ?? default(int); }
      // Any assignment, including 0, marks the field present.
      set { _mainAdWatchCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mainAdWatchCountSpecified
    {
      get { return _mainAdWatchCount != null; }
      // Acts only when the requested state differs from the current one. Setting true on an absent
      // field stores the getter's 0, which makes it present with value 0. Setting false on a
      // present value of 5 makes it null, after which the getter reads 0. Setting true on a field
      // that is already present keeps its value.
      set { if (value == (_mainAdWatchCount == null)) _mainAdWatchCount = value ? this.mainAdWatchCount : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this hook and the Reset hook below by their name pattern. An absent field
    /// is left out of the output, and Reset clears presence.
    /// </summary>
    private bool ShouldSerializemainAdWatchCount() { return mainAdWatchCountSpecified; }
    private void ResetmainAdWatchCount() { mainAdWatchCountSpecified = false; }
    
    private int? _mainAdCooldown;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mainAdCooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mainAdCooldown
    {
      get { return _mainAdCooldown ?? default(int); }
      set { _mainAdCooldown = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mainAdCooldownSpecified
    {
      get { return _mainAdCooldown != null; }
      set { if (value == (_mainAdCooldown == null)) _mainAdCooldown = value ? this.mainAdCooldown : (int?)null; }
    }
    private bool ShouldSerializemainAdCooldown() { return mainAdCooldownSpecified; }
    private void ResetmainAdCooldown() { mainAdCooldownSpecified = false; }
    
    private int? _levelAdWatchCount;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"levelAdWatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int levelAdWatchCount
    {
      get { return _levelAdWatchCount ?? default(int); }
      set { _levelAdWatchCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool levelAdWatchCountSpecified
    {
      get { return _levelAdWatchCount != null; }
      set { if (value == (_levelAdWatchCount == null)) _levelAdWatchCount = value ? this.levelAdWatchCount : (int?)null; }
    }
    private bool ShouldSerializelevelAdWatchCount() { return levelAdWatchCountSpecified; }
    private void ResetlevelAdWatchCount() { levelAdWatchCountSpecified = false; }
    
    /// <summary>
    /// Uses the same presence pattern as the counts above, so an unset nextUpdateTime reads as 0
    /// but is never written.
    /// </summary>
    private int? _nextUpdateTime;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nextUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
    private int? _signAdWatchCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"signAdWatchCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int signAdWatchCount
    {
      get { return _signAdWatchCount ?? default(int); }
      set { _signAdWatchCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool signAdWatchCountSpecified
    {
      get { return _signAdWatchCount != null; }
      set { if (value == (_signAdWatchCount == null)) _signAdWatchCount = value ? this.signAdWatchCount : (int?)null; }
    }
    private bool ShouldSerializesignAdWatchCount() { return signAdWatchCountSpecified; }
    private void ResetsignAdWatchCount() { signAdWatchCountSpecified = false; }
    
    private int? _mapAdId;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mapAdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mapAdId
    {
      get { return _mapAdId ?? default(int); }
      set { _mapAdId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mapAdIdSpecified
    {
      get { return _mapAdId != null; }
      set { if (value == (_mapAdId == null)) _mapAdId = value ? this.mapAdId : (int?)null; }
    }
    private bool ShouldSerializemapAdId() { return mapAdIdSpecified; }
    private void ResetmapAdId() { mapAdIdSpecified = false; }
    
    private int? _mapAdCooldown;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mapAdCooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_mapAdCooldown == null)) _mapAdCooldown = value ? this.mapAdCooldown : (int?)null; }
    }
    private bool ShouldSerializemapAdCooldown() { return mapAdCooldownSpecified; }
    private void ResetmapAdCooldown() { mapAdCooldownSpecified = false; }
    /// <summary>
    /// Created lazily by protobuf-net when it meets field numbers this contract does not declare,
    /// so those bytes survive a read-then-write round trip instead of being dropped.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
