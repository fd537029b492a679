/*
 * Defines the protobuf-net contracts for sending a text command with string arguments and getting
 * back error text, plus a wrapper that holds one request and one response as optional fields 1 and
 * 2. cmd and err are optional strings whose getters return an empty string when unset, and their
 * presence is tracked by whether the backing field is null. args is a repeated string field backed
 * by a list that is never null.
 */
using System;

using System.Collections.Generic;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
  [Serializable, ProtoContract(Name = @"GMCommandRequest")]
  public class GMCommandRequest : IExtensible
  {
    private string _cmd;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"cmd", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cmd
    {
      get { return _cmd ?? ""; }
      set { _cmd = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool cmdSpecified
    {
      get { return _cmd != null; }
      set
      {
        // Turning cmdSpecified on while cmd is null stores an empty string, which is then written
        // at tag 1. Turning it off sets the field back to null.
        if (value == (_cmd == null))
          _cmd = value ? this.cmd : (string)null;
      }
    }
    private bool ShouldSerializecmd() => cmdSpecified;
    private void Resetcmd() => cmdSpecified = false;
    /// <summary>
    /// The list is readonly and created up front, so callers and the deserializer add to it rather
    /// than replace it. protobuf-net appends each incoming tag-2 entry, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly System.Collections.Generic.List<string> _args = new System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name = @"args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<string> args
    {
      get { return _args; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name = @"GMCommandResponse")]
  public class GMCommandResponse : IExtensible
  {
    private string _err;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"err", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string err
    {
      // An absent err and an explicit empty string both read as an empty string here. Only
      // errSpecified can tell them apart.
      get { return _err ?? ""; }
      set { _err = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool errSpecified
    {
      get { return _err != null; }
      set
      {
        if (value == (_err == null))
          _err = value ? this.err : (string)null;
      }
    }
    private bool ShouldSerializeerr() => errSpecified;
    private void Reseterr() => errSpecified = false;
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  [Serializable, ProtoContract(Name = @"GMCommandMessage")]
  public class GMCommandMessage : IExtensible
  {
    private GMCommandRequest _request;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMCommandRequest request
    {
      get { return _request; }
      set { _request = value; }
    }
    private GMCommandResponse _response;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GMCommandResponse response
    {
      get { return _response; }
      set { _response = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
