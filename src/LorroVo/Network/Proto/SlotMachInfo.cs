/*
 * Protocol-buffer message used as the element type of SlotMachData.slotMachInfos, carrying four
 * optional varint integers in fields 1 to 4. Each keeps a nullable backing field, so presence
 * survives a round trip: values that were read or assigned are written back, and untouched ones
 * stay absent. The int properties report an absent value as 0, so the Specified properties are the
 * only way to tell a missing count from a zero one.
 */
namespace LorroVo.Network.Proto {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using global::ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="SlotMachInfo")]
    public class SlotMachInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// All four start null and are independent. Setting one does not mark any other present.
        /// </summary>
        private int? _tid;
        private int? _playCount;
        private int? _freeCount;
        private int? _freePlayCD;
        private global::ProtoBuf.IExtension extensionObject;
        public SlotMachInfo() {
        }
        
        /// <summary>
        /// Field 1. TwosComplement writes a plain varint, so negative values take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="tid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid {
            get {
                return this._tid ?? default(int);
            }
            set {
                this._tid = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool tidSpecified {
            get {
                return this._tid != null;
            }
            set {
                // Setting true on an absent tid stores 0, and setting false on a present one
                // clears it.
                if (value == (this._tid == null)) {
                    this._tid = value ? this.tid : ((int?)null);
                }
            }
        }
        private bool ShouldSerializetid() {
            return this.tidSpecified;
        }
        private void Resettid() {
            this.tidSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="playCount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int playCount {
            get {
                return this._playCount ?? default(int);
            }
            set {
                // Assigning 0 still marks playCount present, so field 2 is written with value 0.
                this._playCount = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool playCountSpecified {
            get {
                return this._playCount != null;
            }
            set {
                // Example: with playCount absent, setting Specified to true stores 0. Setting it
                // to true again changes nothing, because the field is already present.
                if (value == (this._playCount == null)) {
                    this._playCount = value ? this.playCount : ((int?)null);
                }
            }
        }
        private bool ShouldSerializeplayCount() {
            return this.playCountSpecified;
        }
        private void ResetplayCount() {
            this.playCountSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="freeCount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int freeCount {
            get {
                return this._freeCount ?? default(int);
            }
            set {
                this._freeCount = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool freeCountSpecified {
            get {
                return this._freeCount != null;
            }
            set {
                if (value == (this._freeCount == null)) {
                    this._freeCount = value ? this.freeCount : ((int?)null);
                }
            }
        }
        /// <summary>
        /// protobuf-net uses this to omit field 3 when freeCount is absent.
        /// </summary>
        private bool ShouldSerializefreeCount() {
            return this.freeCountSpecified;
        }
        private void ResetfreeCount() {
            this.freeCountSpecified = false;
        }
        
        /// <summary>
        /// Field 4. Only the integer travels on the wire, with no unit attached.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="freePlayCD", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int freePlayCD {
            get {
                return this._freePlayCD ?? default(int);
            }
            set {
                this._freePlayCD = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool freePlayCDSpecified {
            get {
                return this._freePlayCD != null;
            }
            set {
                if (value == (this._freePlayCD == null)) {
                    // Setting false on a present freePlayCD discards its value, so turning it back
                    // on later yields 0, not the old value.
                    this._freePlayCD = value ? this.freePlayCD : ((int?)null);
                }
            }
        }
        private bool ShouldSerializefreePlayCD() {
            return this.freePlayCDSpecified;
        }
        private void ResetfreePlayCD() {
            this.freePlayCDSpecified = false;
        }
        
        /// <summary>
        /// Keeps fields numbered outside 1 to 4 so they round-trip with this entry.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
