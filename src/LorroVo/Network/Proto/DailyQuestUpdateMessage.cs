/*
 * Defines the protobuf-net contracts for a daily quest update exchange: a request with no fields,
 * a response with only an optional errorCode at tag 1, and a wrapper that carries each of them as
 * optional fields 1 and 2.
 */
using System;

using ProtoBuf;

namespace LorroVo.Network.Proto
{
  /// <summary>
  /// With no declared members, this request serializes to zero bytes unless its extension object
  /// holds unknown fields from an earlier read.
  /// </summary>
  [Serializable, ProtoContract(Name = @"DailyQuestUpdateRequest")]
  public class DailyQuestUpdateRequest : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name = @"DailyQuestUpdateResponse")]
  public class DailyQuestUpdateResponse : IExtensible
  {
    private ErrorCode? _errorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ErrorCode errorCode
    {
      // An absent errorCode falls back to ERROR_FAIL, so a response with no code reads as failed.
      // errorCodeSpecified tells a missing code from an explicit ERROR_FAIL.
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
        // Setting the flag true on an absent code stores ERROR_FAIL, the getter's fallback, and
        // that value is then written to the wire.
        if (value == (_errorCode == null))
          _errorCode = value ? this.errorCode : (ErrorCode?)null;
      }
    }
    private bool ShouldSerializeerrorCode() => errorCodeSpecified;
    private void ReseterrorCode() => errorCodeSpecified = false;
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name = @"DailyQuestUpdateMessage")]
  public class DailyQuestUpdateMessage : IExtensible
  {
    private DailyQuestUpdateRequest _request;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DailyQuestUpdateRequest request
    {
      get { return _request; }
      set { _request = value; }
    }
    private DailyQuestUpdateResponse _response;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DailyQuestUpdateResponse response
    {
      get { return _response; }
      set { _response = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
