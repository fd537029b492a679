/*
 * Defines a protobuf-net wrapper that carries a KitchenToolCutRibbonRequest at field 1 and a
 * KitchenToolCutRibbonResponse at field 2. Both are optional and null when absent.
 */
using System;

using ProtoBuf;

namespace LorroVo.Network.Proto
{
  [Serializable, ProtoContract(Name = @"KitchenToolCutRibbonMessage")]
  public class KitchenToolCutRibbonMessage : IExtensible
  {
    private KitchenToolCutRibbonRequest _request;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KitchenToolCutRibbonRequest request
    {
      get { return _request; }
      set { _request = value; }
    }
    private KitchenToolCutRibbonResponse _response;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KitchenToolCutRibbonResponse response
    {
      get { return _response; }
      set { _response = value; }
    }
    private IExtension extensionObject;
    /// <summary>
    /// Unknown tags read from the wire are kept here, so serializing the wrapper again writes them
    /// back out. The store is created only when asked for with createIfMissing true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
