/*
 * Protocol-buffer message holding a repeated list of SlotMachInfo entries in field 1 and an
 * optional integer in field 2. The list is readonly and created with the object, so protobuf-net
 * adds decoded entries to it in wire order. Reading into an instance that already has entries
 * appends to them rather than replacing them. nextUpdateTime tracks presence through its nullable
 * backing field.
 */
namespace LorroVo.Network.Proto {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using global::ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="SlotMachData")]
    public class SlotMachData : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Never null. With no setter, entries are removed by clearing or editing this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SlotMachInfo> _slotMachInfos = new global::System.Collections.Generic.List<SlotMachInfo>();
        private int? _nextUpdateTime;
        private global::ProtoBuf.IExtension extensionObject;
        public SlotMachData() {
        }
        
        /// <summary>
        /// Each entry is written as its own length-prefixed sub-message under field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name="slotMachInfos", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SlotMachInfo> slotMachInfos {
            get {
                return this._slotMachInfos;
            }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="nextUpdateTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextUpdateTime {
            get {
                // Returns 0 when field 2 was absent. Use nextUpdateTimeSpecified to tell that
                // apart from an explicit 0.
                return this._nextUpdateTime ?? default(int);
            }
            set {
                this._nextUpdateTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool nextUpdateTimeSpecified {
            get {
                return this._nextUpdateTime != null;
            }
            set {
                if (value == (this._nextUpdateTime == null)) {
                    // Changes state only on a mismatch: true on an absent field stores 0, and
                    // false on a present field drops the value.
                    this._nextUpdateTime = value ? this.nextUpdateTime : ((int?)null);
                }
            }
        }
        private bool ShouldSerializenextUpdateTime() {
            return this.nextUpdateTimeSpecified;
        }
        /// <summary>
        /// Clears through the Specified setter, so the field is dropped from the next write.
        /// </summary>
        private void ResetnextUpdateTime() {
            this.nextUpdateTimeSpecified = false;
        }
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
