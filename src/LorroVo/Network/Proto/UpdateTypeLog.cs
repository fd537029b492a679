/*
 * Defines protobuf-net message contracts for five change-log records: chapter progress with lists
 * of unlocked ids, a shop snapshot, a shop building, an HP update time and a daily quest slot.
 * Scalar int fields sit in nullable backing fields, so presence is tracked separately from value.
 * The Specified, ShouldSerialize and Reset members built on that presence let the serializer omit
 * unset fields. Nested message fields are plain references that stay null when absent. Each class
 * also keeps an extension object so that fields it does not declare are not lost.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace LorroVo.Network.Proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ChapterChangedLog")]
    public class ChapterChangedLog : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was never set or read; the tid getter turns that into 0, so only
        /// tidSpecified can tell an unset tid from an explicit 0.
        /// </summary>
        private int? _tid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid
        {
            get => _tid ?? default;
            set => _tid = value;
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool tidSpecified
        {
            get => _tid != null;
            set
            {
                // Acts only when the requested state differs from the current one. For example,
                // with _tid null, setting true stores this.tid (0) and marks it present. With _tid
                // 5, setting true leaves 5 untouched, and setting false clears it to null.
                if (value == (_tid == null))
                    _tid = value ? this.tid : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds these two methods by the ShouldSerialize and Reset name prefixes:
        /// field 1 is written only while tid is present, and Reset returns it to unset.
        /// </summary>
        private bool ShouldSerializetid() => tidSpecified;
        private void Resettid() => tidSpecified = false;

        /// <summary>
        /// Get-only and created once, so deserialization appends into this list and callers change
        /// it in place rather than replacing it. TwosComplement writes ints as plain varints, so a
        /// negative id costs ten bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _unlockedPhase = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"unlockedPhase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> unlockedPhase => _unlockedPhase;

        private readonly global::System.Collections.Generic.List<int> _unlockedSide = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"unlockedSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> unlockedSide => _unlockedSide;

        private readonly global::System.Collections.Generic.List<int> _unlockedCounter = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"unlockedCounter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> unlockedCounter => _unlockedCounter;

        /// <summary>
        /// Holds any fields read with numbers this contract does not declare, so they can be
        /// written back out. It is created lazily, only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopChangedLog")]
    public class ShopChangedLog : global::ProtoBuf.IExtensible
    {
        private ShopInfo _shopInfo;

        /// <summary>
        /// There is no Specified flag here: a null shopInfo is how absence is expressed, and the
        /// serializer skips null members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"shopInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShopInfo shopInfo
        {
            get => _shopInfo;
            set => _shopInfo = value;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopBuildingChangedLog")]
    public class ShopBuildingChangedLog : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same presence pattern as ChapterChangedLog.tid: reading tid gives 0 when unset, so check
        /// tidSpecified first.
        /// </summary>
        private int? _tid;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid
        {
            get => _tid ?? default;
            set => _tid = value;
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool tidSpecified
        {
            get => _tid != null;
            set
            {
                // Setting true on an unset tid stores 0 as a real value. After that, tid is
                // written to the wire as 0 and is no longer skipped.
                if (value == (_tid == null))
                    _tid = value ? this.tid : (int?)null;
            }
        }
        private bool ShouldSerializetid() => tidSpecified;
        private void Resettid() => tidSpecified = false;

        private BuildingInfo _buildingInfo;

        /// <summary>
        /// Field number 2. A null buildingInfo is simply omitted, so a message can carry tid alone.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buildingInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuildingInfo buildingInfo
        {
            get => _buildingInfo;
            set => _buildingInfo = value;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpdateHPTimeChangedLog")]
    public class UpdateHPTimeChangedLog : global::ProtoBuf.IExtensible
    {
        private int? _updateHPTime;

        /// <summary>
        /// Returns 0 when no time was sent, which cannot be told apart from a sent 0 except through
        /// updateHPTimeSpecified.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"updateHPTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int updateHPTime
        {
            get => _updateHPTime ?? default;
            set => _updateHPTime = value;
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool updateHPTimeSpecified
        {
            get => _updateHPTime != null;
            set
            {
                if (value == (_updateHPTime == null))
                    _updateHPTime = value ? this.updateHPTime : (int?)null;
            }
        }
        /// <summary>
        /// Keeps field 1 off the wire while the time is unset. Assigning any value, 0 included,
        /// makes it serializable.
        /// </summary>
        private bool ShouldSerializeupdateHPTime() => updateHPTimeSpecified;
        private void ResetupdateHPTime() => updateHPTimeSpecified = false;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DailyQuestSlotChangedLog")]
    public class DailyQuestSlotChangedLog : global::ProtoBuf.IExtensible
    {
        private DailyQuestSlotInfo _slotInfo;

        /// <summary>
        /// A null slotInfo is omitted on serialization and stays null after reading a message that
        /// lacks field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"slotInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DailyQuestSlotInfo slotInfo
        {
            get => _slotInfo;
            set => _slotInfo = value;
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
