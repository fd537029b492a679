/*
 * A protobuf-net message with six optional fields: adType, done, questId, questSlotId, energyId
 * and itemId. Each field is kept in a nullable backing field, where null means the field is
 * absent. The public property returns 0 or false when the field is absent. A matching Specified
 * property reports and toggles presence. The ShouldSerialize and Reset methods are found by name
 * by serializers and designers, and they use presence to decide what gets written. Unknown fields
 * met while reading are kept in an extension object.
 */
using System;
using ProtoBuf;
using Object = System.Object;
using System.Xml.Serialization;
using System.ComponentModel;

namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WatchAdRequest")]
    public class WatchAdRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null means the field was never set or received. The getter hides this by returning 0, so
        /// only adTypeSpecified can tell an absent value from an explicit 0.
        /// </summary>
        private int? _adType;

        private bool? _done;

        private int? _questId;

        private int? _questSlotId;

        private int? _energyId;

        private int? _itemId;

        /// <summary>
        /// Created only when protobuf-net asks for it with createIfMissing set. It holds fields
        /// whose numbers this class does not declare, so they survive a read and write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public WatchAdRequest()
        {
        }

        /// <summary>
        /// Field number 1 is part of the wire format and must not change. TwosComplement writes
        /// negative values as sign-extended varints, which take more bytes than ZigZag would.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"adType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int adType
        {
            get { return _adType ?? default(int); }
            // Any assignment, including 0, marks the field present, so it will be serialized.
            set { _adType = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool adTypeSpecified
        {
            get { return _adType != null; }

            set
            {
                // Acts only when the requested state differs from the current one. Setting true
                // while absent stores 0, the getter's default. Setting false while present drops
                // the value to null. Setting true while present keeps the existing value.
                if (value == (_adType == null)) _adType = value ? this.adType : (int?) null;
            }
        }

        /// <summary>
        /// These names must keep the ShouldSerialize and Reset prefix plus the exact property name,
        /// or the conventions that find them by reflection stop applying.
        /// </summary>
        private bool ShouldSerializeadType() => adTypeSpecified;
        private void ResetadType() => adTypeSpecified = false;

        /// <summary>
        /// Stored as a 0 or 1 varint. Assigning false still marks the field present, so false is
        /// sent rather than omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"done", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool done
        {
            get { return _done ?? default(bool); }
            set { _done = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool doneSpecified
        {
            get { return _done != null; }

            set
            {
                if (value == (_done == null)) _done = value ? this.done : (bool?) null;
            }
        }

        private bool ShouldSerializedone() => doneSpecified;
        private void Resetdone() => doneSpecified = false;

        /// <summary>
        /// Field numbers 3 to 6 follow the same presence pattern as adType. Each number must stay
        /// unique within the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
                if (value == (_questId == null)) _questId = value ? this.questId : (int?) null;
            }
        }

        private bool ShouldSerializequestId() => questIdSpecified;
        private void ResetquestId() => questIdSpecified = false;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"questSlotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int questSlotId
        {
            get { return _questSlotId ?? default(int); }
            set { _questSlotId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool questSlotIdSpecified
        {
            get { return _questSlotId != null; }

            set
            {
                if (value == (_questSlotId == null)) _questSlotId = value ? this.questSlotId : (int?) null;
            }
        }

        private bool ShouldSerializequestSlotId() => questSlotIdSpecified;
        private void ResetquestSlotId() => questSlotIdSpecified = false;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"energyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int energyId
        {
            get { return _energyId ?? default(int); }
            set { _energyId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool energyIdSpecified
        {
            get { return _energyId != null; }

            set
            {
                if (value == (_energyId == null)) _energyId = value ? this.energyId : (int?) null;
            }
        }

        private bool ShouldSerializeenergyId() => energyIdSpecified;
        private void ResetenergyId() => energyIdSpecified = false;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemId
        {
            get { return _itemId ?? default(int); }
            set { _itemId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool itemIdSpecified
        {
            get { return _itemId != null; }

            set
            {
                if (value == (_itemId == null)) _itemId = value ? this.itemId : (int?) null;
            }
        }

        private bool ShouldSerializeitemId() => itemIdSpecified;
        private void ResetitemId() => itemIdSpecified = false;

        /// <summary>
        /// Explicit interface implementation used by protobuf-net. It delegates to
        /// Extensible.GetExtensionObject, which lazily fills extensionObject through the ref
        /// argument.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
