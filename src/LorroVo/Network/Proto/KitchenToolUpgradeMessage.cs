/*
 * Defines a protobuf-net wrapper that carries a KitchenToolUpgradeRequest at field 1 and a
 * KitchenToolUpgradeResponse at field 2. Both are optional references left null when not present.
 */
using System;

using ProtoBuf;

namespace LorroVo.Network.Proto
{
  [Serializable, ProtoContract(Name = @"KitchenToolUpgradeMessage")]
  public class KitchenToolUpgradeMessage : IExtensible
  {
    private KitchenToolUpgradeRequest _request;
    /// <summary>
    /// ProtoMember and ProtoMemberAttribute name the same attribute, so tags 1 and 2 are declared
    /// the same way despite the different spelling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KitchenToolUpgradeRequest request
    {
      get { return _request; }
      set { _request = value; }
    }
    private KitchenToolUpgradeResponse _response;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public KitchenToolUpgradeResponse response
    {
      get { return _response; }
      set { _response = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
