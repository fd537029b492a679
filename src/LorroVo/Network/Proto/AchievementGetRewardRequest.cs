/*
 * Defines a protobuf-net contract with one optional varint field, achievementId at tag 1. The
 * value is kept in a nullable field, so an unset id can be told apart from an explicit 0, even
 * though reading an unset id returns 0.
 */
using System;

using ProtoBuf;

namespace LorroVo.Network.Proto
{
  [Serializable, ProtoContract(Name = @"AchievementGetRewardRequest")]
  public class AchievementGetRewardRequest : IExtensible
  {
    private int? _achievementId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"achievementId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int achievementId
    {
      get { return _achievementId ?? default(int); }
      set { _achievementId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool achievementIdSpecified
    {
      get { return _achievementId != null; }
      set
      {
        // Acts only when the flag differs from current presence. Turning it on for an absent id
        // stores 0, turning it off clears the value, and repeating either leaves the field as it
        // is.
        if (value == (_achievementId == null))
          _achievementId = value ? this.achievementId : (int?)null;
      }
    }
    private bool ShouldSerializeachievementId() => achievementIdSpecified;
    private void ResetachievementId() => achievementIdSpecified = false;
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
