/*
 * Carries per-level statistics as a protobuf-net message: integer counters, lists of food,
 * customer, combo, item and unserved-order records, and a store for unknown fields. Each counter
 * keeps a nullable backing field, so reading it gives 0 when unset while the serializer can still
 * tell a never-assigned zero from an assigned one. For every counter, the Specified property, the
 * ShouldSerialize method and the Reset method all go through that nullable, so clearing it by one
 * route clears it for all three. The lists are created once and never replaced, so deserialization
 * must add into the existing instances.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LorroVo.Network.Proto
{
  [Serializable]
  [ProtoContract(Name = "GameLevelStatInfo")]
  public class GameLevelStatInfo : IExtensible
  {
    /// <summary>
    /// Null marks the counter as absent from the message, and the property below maps that to 0.
    /// </summary>
    private int? _totalIncome;
    private int? _totalLikeCount;
    private int? _totalFoodServed;
    private int? _totalCustomerServed;
    private int? _maxComboCount;
    private int? _totalFoodMelted;
    private int? _totalFoodBurnt;
    private int? _totalFoodWaste;
    private int? _totalCustomerUnserved;
    /// <summary>
    /// Readonly and initialized here, so these lists are never null and no setter exists to swap
    /// them.
    /// </summary>
    private readonly List<FoodStatInfo> _foodServed = new List<FoodStatInfo>();
    private readonly List<CustomerStatInfo> _customerServed = new List<CustomerStatInfo>();
    private int? _fiveComboCount;
    /// <summary>
    /// comboInfos and fiveComboCount are separate fields, and nothing here derives one from the
    /// other.
    /// </summary>
    private readonly List<ComboStatInfo> _comboInfos = new List<ComboStatInfo>();
    private readonly List<ItemInfo> _usedItems = new List<ItemInfo>();
    private int? _remainTime;
    private int? _totalTime;
    private readonly List<OrderStatInfo> _orderUnserved = new List<OrderStatInfo>();
    private int? _totalFoodGain;
    private int? _totalTipsGain;
    private int? _totalAddGain;
    /// <summary>
    /// Holds fields read from the wire that this class has no member for, so they can be written
    /// back out.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// TwosComplement encodes the int as a plain varint, so a negative value costs ten bytes on the
    /// wire; the field is optional and may be absent.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = "totalIncome", DataFormat = DataFormat.TwosComplement)]
    public int totalIncome
    {
      get
      {
        // An unset counter reads as 0, the same as an explicit 0; use totalIncomeSpecified to tell
        // them apart.
        return this._totalIncome ?? 0;
      }
      set
      {
        // Any assignment, including 0, marks the field as present so it will be serialized.
        this._totalIncome = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool totalIncomeSpecified
    {
      get
      {
        return this._totalIncome.HasValue;
      }
      set
      {
        // Exits when the request already matches the state: value true with a stored number, or
        // value false with none. Example: with the counter unset, setting true gives true != true,
        // which is false, so the code goes on and stores totalIncome, which is 0. Setting true
        // again then sees true != false and returns, keeping the stored number.
        if (value != !this._totalIncome.HasValue)
          return;
        // True keeps the existing number rather than resetting it to 0; false discards it so the
        // counter goes back to absent.
        this._totalIncome = value ? new int?(this.totalIncome) : new int?();
      }
    }

    /// <summary>
    /// Found by name by protobuf-net and by System.ComponentModel; returning false leaves field 1
    /// out of the output.
    /// </summary>
    private bool ShouldSerializetotalIncome()
    {
      return this.totalIncomeSpecified;
    }

    private void ResettotalIncome()
    {
      // Goes through the Specified setter, so a set counter becomes null and later reads return 0.
      this.totalIncomeSpecified = false;
    }

    /// <summary>
    /// Same optional-counter pattern as totalIncome, on field 2.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name = "totalLikeCount", DataFormat = DataFormat.TwosComplement)]
    public int totalLikeCount
    {
      get
      {
        return this._totalLikeCount ?? 0;
      }
      set
      {
        this._totalLikeCount = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool totalLikeCountSpecified
    {
      get
      {
        return this._totalLikeCount.HasValue;
      }
      set
      {
        // Setting this to true on an unset counter commits 0 as an explicit value, which is then
        // serialized even though it equals the default.
        if (value != !this._totalLikeCount.HasValue)
          return;
        this._totalLikeCount = value ? new int?(this.totalLikeCount) : new int?();
      }
    }

    private bool ShouldSerializetotalLikeCount()
    {
      return this.totalLikeCountSpecified;
    }

    private void ResettotalLikeCount()
    {
      this.totalLikeCountSpecified = false;
    }

    [ProtoMember(3, IsRequired = false, Name = "totalFoodServed", DataFormat = DataFormat.TwosComplement)]
    public int totalFoodServed
    {
      get
      {
        return this._totalFoodServed ?? 0;
      }
      set
      {
        this._totalFoodServed = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool totalFoodServedSpecified
    {
      get
      {
        return this._totalFoodServed.HasValue;
      }
      set
      {
        if (value != !this._totalFoodServed.HasValue)
          return;
        this._totalFoodServed = value ? new int?(this.totalFoodServed) : new int?();
      }
    }

    private bool ShouldSerializetotalFoodServed()
    {
      return this.totalFoodServedSpecified;
    }

    private void ResettotalFoodServed()
    {
      this.totalFoodServedSpecified = false;
    }

    /// <summary>
    /// Field numbers, not property order, identify each value on the wire, so changing a number
    /// here breaks reading of data written under the previous number.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name = "totalCustomerServed", DataFormat = DataFormat.TwosComplement)]
    public int totalCustomerServed
    {
      get
      {
        return this._totalCustomerServed ?? 0;
      }
      set
      {
        this._totalCustomerServed = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool totalCustomerServedSpecified
    {
      get
      {
        return this._totalCustomerServed.HasValue;
      }
      set
      {
        if (value != !this._totalCustomerServed.HasValue)
          return;
        // When the counter is already set, passing true changes nothing, so this cannot reset the
        // number to 0; assign totalCustomerServed = 0 for that.
        this._totalCustomerServed = value ? new int?(this.totalCustomerServed) : new int?();
      }
    }

    private bool ShouldSerializetotalCustomerServed()
    {
      return this.totalCustomerServedSpecified;
    }

    private void ResettotalCustomerServed()
    {
      this.totalCustomerServedSpecified = false;
    }

    [ProtoMember(5, IsRequired = false, Name = "maxComboCount", DataFormat = DataFormat.TwosComplement)]
    public int maxComboCount
    {
      get
      {
        return this._maxComboCount ?? 0;
      }
      set
      {
        this._maxComboCount = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool maxComboCountSpecified
    {
      get
      {
        return this._maxComboCount.HasValue;
      }
      set
      {
        if (value != !this._maxComboCount.HasValue)
          return;
        this._maxComboCount = value ? new int?(this.maxComboCount) : new int?();
      }
    }

    private bool ShouldSerializemaxComboCount()
    {
      return this.maxComboCountSpecified;
    }

    private void ResetmaxComboCount()
    {
      this.maxComboCountSpecified = false;
    }

    [ProtoMember(6, IsRequired = false, Name = "totalFoodMelted", DataFormat = DataFormat.TwosComplement)]
    public int totalFoodMelted
    {
      get
      {
        return this._totalFoodMelted ?? 0;
      }
      set
      {
        this._totalFoodMelted = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool totalFoodMeltedSpecified
    {
      get
      {
        return this._totalFoodMelted.HasValue;
      }
      set
      {
        if (value != !this._totalFoodMelted.HasValue)
          return;
        this._totalFoodMelted = value ? new int?(this.totalFoodMelted) : new int?();
      }
    }

    private bool ShouldSerializetotalFoodMelted()
    {
      return this.totalFoodMeltedSpecified;
    }

    private void ResettotalFoodMelted()
    {
      this.totalFoodMeltedSpecified = false;
    }

    [ProtoMember(7, IsRequired = false, Name = "totalFoodBurnt", DataFormat = DataFormat.TwosComplement)]
    public int totalFoodBurnt
    {
      get
      {
        return this._totalFoodBurnt ?? 0;
      }
      set
      {
        // There is no range check, so negative counts are stored and sent as given.
        this._totalFoodBurnt = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool totalFoodBurntSpecified
    {
      get
      {
        return this._totalFoodBurnt.HasValue;
      }
      set
      {
        if (value != !this._totalFoodBurnt.HasValue)
          return;
        this._totalFoodBurnt = value ? new int?(this.totalFoodBurnt) : new int?();
      }
    }

    private bool ShouldSerializetotalFoodBurnt()
    {
      return this.totalFoodBurntSpecified;
    }

    private void ResettotalFoodBurnt()
    {
      this.totalFoodBurntSpecified = false;
    }

    [ProtoMember(8, IsRequired = false, Name = "totalFoodWaste", DataFormat = DataFormat.TwosComplement)]
    public int totalFoodWaste
    {
      get
      {
        return this._totalFoodWaste ?? 0;
      }
      set
      {
        this._totalFoodWaste = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool totalFoodWasteSpecified
    {
      get
      {
        return this._totalFoodWaste.HasValue;
      }
      set
      {
        if (value != !this._totalFoodWaste.HasValue)
          return;
        this._totalFoodWaste = value ? new int?(this.totalFoodWaste) : new int?();
      }
    }

    private bool ShouldSerializetotalFoodWaste()
    {
      return this.totalFoodWasteSpecified;
    }

    private void ResettotalFoodWaste()
    {
      this.totalFoodWasteSpecified = false;
    }

    [ProtoMember(9, IsRequired = false, Name = "totalCustomerUnserved", DataFormat = DataFormat.TwosComplement)]
    public int totalCustomerUnserved
    {
      get
      {
        return this._totalCustomerUnserved ?? 0;
      }
      set
      {
        this._totalCustomerUnserved = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool totalCustomerUnservedSpecified
    {
      get
      {
        return this._totalCustomerUnserved.HasValue;
      }
      set
      {
        if (value != !this._totalCustomerUnserved.HasValue)
          return;
        this._totalCustomerUnserved = value ? new int?(this.totalCustomerUnserved) : new int?();
      }
    }

    private bool ShouldSerializetotalCustomerUnserved()
    {
      return this.totalCustomerUnservedSpecified;
    }

    private void ResettotalCustomerUnserved()
    {
      this.totalCustomerUnservedSpecified = false;
    }

    /// <summary>
    /// List members have no IsRequired or Specified companion. An empty list writes nothing, so an
    /// absent list and an empty one look the same after a round trip.
    /// </summary>
    [ProtoMember(10, DataFormat = DataFormat.Default, Name = "foodServed")]
    public List<FoodStatInfo> foodServed
    {
      get
      {
        return this._foodServed;
      }
    }

    [ProtoMember(11, DataFormat = DataFormat.Default, Name = "customerServed")]
    public List<CustomerStatInfo> customerServed
    {
      get
      {
        return this._customerServed;
      }
    }

    /// <summary>
    /// Field 12 sits among the list fields but is another optional counter with the same nullable
    /// pattern.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name = "fiveComboCount", DataFormat = DataFormat.TwosComplement)]
    public int fiveComboCount
    {
      get
      {
        return this._fiveComboCount ?? 0;
      }
      set
      {
        this._fiveComboCount = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool fiveComboCountSpecified
    {
      get
      {
        return this._fiveComboCount.HasValue;
      }
      set
      {
        if (value != !this._fiveComboCount.HasValue)
          return;
        this._fiveComboCount = value ? new int?(this.fiveComboCount) : new int?();
      }
    }

    private bool ShouldSerializefiveComboCount()
    {
      return this.fiveComboCountSpecified;
    }

    private void ResetfiveComboCount()
    {
      this.fiveComboCountSpecified = false;
    }

    [ProtoMember(13, DataFormat = DataFormat.Default, Name = "comboInfos")]
    public List<ComboStatInfo> comboInfos
    {
      get
      {
        return this._comboInfos;
      }
    }

    /// <summary>
    /// Holds ItemInfo records, the same type GameLevelResultInfo uses for its reward lists.
    /// </summary>
    [ProtoMember(14, DataFormat = DataFormat.Default, Name = "usedItems")]
    public List<ItemInfo> usedItems
    {
      get
      {
        return this._usedItems;
      }
    }

    /// <summary>
    /// remainTime and totalTime are independent optional fields; nothing here checks that one does
    /// not exceed the other or that either is positive.
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name = "remainTime", DataFormat = DataFormat.TwosComplement)]
    public int remainTime
    {
      get
      {
        return this._remainTime ?? 0;
      }
      set
      {
        this._remainTime = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool remainTimeSpecified
    {
      get
      {
        return this._remainTime.HasValue;
      }
      set
      {
        if (value != !this._remainTime.HasValue)
          return;
        // Clearing removes the stored remainTime, so a later remainTimeSpecified = true restores
        // 0, not the earlier number.
        this._remainTime = value ? new int?(this.remainTime) : new int?();
      }
    }

    private bool ShouldSerializeremainTime()
    {
      return this.remainTimeSpecified;
    }

    private void ResetremainTime()
    {
      this.remainTimeSpecified = false;
    }

    [ProtoMember(16, IsRequired = false, Name = "totalTime", DataFormat = DataFormat.TwosComplement)]
    public int totalTime
    {
      get
      {
        return this._totalTime ?? 0;
      }
      set
      {
        this._totalTime = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool totalTimeSpecified
    {
      get
      {
        return this._totalTime.HasValue;
      }
      set
      {
        if (value != !this._totalTime.HasValue)
          return;
        this._totalTime = value ? new int?(this.totalTime) : new int?();
      }
    }

    private bool ShouldSerializetotalTime()
    {
      // Returning the Specified flag means an assigned 0 is still written, while an unset value is
      // skipped.
      return this.totalTimeSpecified;
    }

    private void ResettotalTime()
    {
      this.totalTimeSpecified = false;
    }

    /// <summary>
    /// Readonly like the other lists, so emptying it means calling Clear rather than assigning a
    /// new list.
    /// </summary>
    [ProtoMember(17, DataFormat = DataFormat.Default, Name = "orderUnserved")]
    public List<OrderStatInfo> orderUnserved
    {
      get
      {
        return this._orderUnserved;
      }
    }

    /// <summary>
    /// The three gain counters below are stored and serialized separately; nothing in this class
    /// sums them or compares them with totalIncome.
    /// </summary>
    [ProtoMember(18, IsRequired = false, Name = "totalFoodGain", DataFormat = DataFormat.TwosComplement)]
    public int totalFoodGain
    {
      get
      {
        return this._totalFoodGain ?? 0;
      }
      set
      {
        this._totalFoodGain = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool totalFoodGainSpecified
    {
      get
      {
        return this._totalFoodGain.HasValue;
      }
      set
      {
        if (value != !this._totalFoodGain.HasValue)
          return;
        this._totalFoodGain = value ? new int?(this.totalFoodGain) : new int?();
      }
    }

    private bool ShouldSerializetotalFoodGain()
    {
      return this.totalFoodGainSpecified;
    }

    private void ResettotalFoodGain()
    {
      this.totalFoodGainSpecified = false;
    }

    [ProtoMember(19, IsRequired = false, Name = "totalTipsGain", DataFormat = DataFormat.TwosComplement)]
    public int totalTipsGain
    {
      get
      {
        return this._totalTipsGain ?? 0;
      }
      set
      {
        this._totalTipsGain = new int?(value);
      }
    }

    [XmlIgnore]
    [Browsable(false)]
    public bool totalTipsGainSpecified
    {
      get
      {
        return this._totalTipsGain.HasValue;
      }
      set
      {
        if (value != !this._totalTipsGain.HasValue)
          return;
        this._totalTipsGain = value ? new int?(this.totalTipsGain) : new int?();
      }
    }

    private bool ShouldSerializetotalTipsGain()
    {
      return this.totalTipsGainSpecified;
    }

    private void ResettotalTipsGain()
    {
      // Like every Reset method here, it only clears the presence flag through the Specified
      // setter, and a later read gives 0.
      this.totalTipsGainSpecified = false;
    }

    [ProtoMember(20, IsRequired = false, Name = "totalAddGain", DataFormat = DataFormat.TwosComplement)]
    public int totalAddGain
    {
      get
      {
        return this._totalAddGain ?? 0;
      }
      set
      {
        this._totalAddGain = new int?(value);
      }
    }

    [Browsable(false)]
    [XmlIgnore]
    public bool totalAddGainSpecified
    {
      get
      {
        return this._totalAddGain.HasValue;
      }
      set
      {
        if (value != !this._totalAddGain.HasValue)
          return;
        this._totalAddGain = value ? new int?(this.totalAddGain) : new int?();
      }
    }

    private bool ShouldSerializetotalAddGain()
    {
      return this.totalAddGainSpecified;
    }

    private void ResettotalAddGain()
    {
      this.totalAddGainSpecified = false;
    }

    /// <summary>
    /// Explicit interface implementation, so it is reachable only through an IExtensible reference.
    /// With createIfMissing false it returns null when no extension object has been created yet.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
