/*
 * Holds a level's outcome as a protobuf-net message: a win flag that remembers whether it was ever
 * assigned, two item lists, and a store for unknown fields. The serializer writes isWin only when
 * ShouldSerializeisWin says it was assigned. It fills both lists in place, because they have no
 * setters.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LorroVo.Network.Proto
{
  [Serializable]
  [ProtoContract(Name = "GameLevelResultInfo")]
  public class GameLevelResultInfo : IExtensible
  {
    /// <summary>
    /// Null means unset, and the getter then reports false.
    /// </summary>
    private bool? _isWin;
    private readonly List<ItemInfo> _rewards = new List<ItemInfo>();
    private readonly List<ItemInfo> _rewards2 = new List<ItemInfo>();
    private IExtension extensionObject;

    [ProtoMember(1, IsRequired = false, Name = "isWin", DataFormat = DataFormat.Default)]
    public bool isWin
    {
      get
      {
        return this._isWin ?? false;
      }
      set
      {
        this._isWin = new bool?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool isWinSpecified
    {
      get
      {
        return this._isWin.HasValue;
      }
      set
      {
        // Returns when the request already matches the current state. Otherwise true stores the
        // current value (false if unset) and false clears it.
        if (value != !this._isWin.HasValue)
          return;
        this._isWin = value ? new bool?(this.isWin) : new bool?();
      }
    }

    private bool ShouldSerializeisWin()
    {
      return this.isWinSpecified;
    }

    private void ResetisWin()
    {
      this.isWinSpecified = false;
    }

    /// <summary>
    /// Getter-only, so callers and the deserializer add to this existing list.
    /// </summary>
    [ProtoMember(2, DataFormat = DataFormat.Default, Name = "rewards")]
    public List<ItemInfo> rewards
    {
      get
      {
        return this._rewards;
      }
    }

    [ProtoMember(3, DataFormat = DataFormat.Default, Name = "rewards2")]
    public List<ItemInfo> rewards2
    {
      get
      {
        return this._rewards2;
      }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
