/*
 * Defines the protobuf-net contracts for claiming a daily quest reward: a request with questId and
 * slotId, a response with an errorCode and the same two ids, and a message that wraps one request
 * and one response as optional fields 1 and 2. Each scalar is an optional varint kept in a
 * nullable field, so presence is tracked apart from value. Getters fall back to 0, or to
 * ERROR_FAIL for errorCode, when nothing was set or received.
 */
using System;

using ProtoBuf;

namespace LorroVo.Network.Proto
{
  [Serializable, ProtoContract(Name = @"DailyQuestGetRewardRequest")]
  public class DailyQuestGetRewardRequest : IExtensible
  {
    /// <summary>
    /// Null means the id was never set or was not on the wire. The getter hides this by returning
    /// 0, so use questIdSpecified to tell an absent id from an explicit 0.
    /// </summary>
    private int? _questId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questId
    {
      get { return _questId ?? default(int); }
      set { _questId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool questIdSpecified
    {
      get { return _questId != null; }
      set
      {
        // Setting true on an absent id stores 0, the getter's fallback. Setting false drops the
        // stored value, and a repeated request changes nothing.
        if (value == (_questId == null))
          _questId = value ? this.questId : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this method by naming convention and uses it to decide whether to write
    /// tag 1, so an unset questId is left off the wire.
    /// </summary>
    private bool ShouldSerializequestId() => questIdSpecified;
    private void ResetquestId() => questIdSpecified = false;
    /// <summary>
    /// This is tag 2 here but tag 3 in the response, because field numbers are per message and must
    /// match the peer's schema for each message separately.
    /// </summary>
    private int? _slotId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId ?? default(int); }
      set { _slotId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIdSpecified
    {
      get { return _slotId != null; }
      set
      {
        if (value == (_slotId == null))
          _slotId = value ? this.slotId : (int?)null;
      }
    }
    private bool ShouldSerializeslotId() => slotIdSpecified;
    private void ResetslotId() => slotIdSpecified = false;
    /// <summary>
    /// Holds fields with unknown tags kept during deserialization. Extensible.GetExtensionObject
    /// creates it lazily, and only when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name = @"DailyQuestGetRewardResponse")]
  public class DailyQuestGetRewardResponse : IExtensible
  {
    private ErrorCode? _errorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ErrorCode errorCode
    {
      // An absent errorCode reads as ERROR_FAIL, so a response whose code was never set or not
      // received looks like a failure to any code that checks only this getter.
      get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
      set { _errorCode = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errorCodeSpecified
    {
      get { return _errorCode != null; }
      set
      {
        if (value == (_errorCode == null))
          _errorCode = value ? this.errorCode : (ErrorCode?)null;
      }
    }
    private bool ShouldSerializeerrorCode() => errorCodeSpecified;
    private void ReseterrorCode() => errorCodeSpecified = false;
    private int? _questId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questId
    {
      get { return _questId ?? default(int); }
      set { _questId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool questIdSpecified
    {
      get { return _questId != null; }
      set
      {
        if (value == (_questId == null))
          _questId = value ? this.questId : (int?)null;
      }
    }
    private bool ShouldSerializequestId() => questIdSpecified;
    private void ResetquestId() => questIdSpecified = false;
    private int? _slotId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId ?? default(int); }
      set { _slotId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool slotIdSpecified
    {
      get { return _slotId != null; }
      set
      {
        if (value == (_slotId == null))
          _slotId = value ? this.slotId : (int?)null;
      }
    }
    private bool ShouldSerializeslotId() => slotIdSpecified;
    private void ResetslotId() => slotIdSpecified = false;
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name = @"DailyQuestGetRewardMessage")]
  public class DailyQuestGetRewardMessage : IExtensible
  {
    private DailyQuestGetRewardRequest _request;
    /// <summary>
    /// A null request is not written, so the wrapper can carry a request, a response, both or
    /// neither.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DailyQuestGetRewardRequest request
    {
      get { return _request; }
      set { _request = value; }
    }
    private DailyQuestGetRewardResponse _response;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DailyQuestGetRewardResponse response
    {
      get { return _response; }
      set { _response = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
