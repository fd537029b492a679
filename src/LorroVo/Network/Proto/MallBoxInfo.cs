/*
 * Protocol-buffer contract for one mall box entry, used as the element type of both
 * MallData.boxInfos and MallData.saleInfos. protobuf-net reads and writes it as five optional
 * varint integers in fields 1 to 5. Each value sits in a nullable backing field: null means the
 * field was absent on the wire and will not be written back, while the int property reports an
 * absent value as 0. For each field, the Specified property, the ShouldSerialize method and the
 * Reset method all test or clear that same null, so they always agree. Fields this contract does
 * not declare are kept in the extension object.
 */
namespace LorroVo.Network.Proto {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using global::ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="MallBoxInfo")]
    public class MallBoxInfo : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Null means absent. Any assigned value, including 0, means present and is serialized.
        /// </summary>
        private int? _tid;
        private int? _openTime;
        private int? _closeTime;
        private int? _purchasedCount;
        private int? _boxType;
        /// <summary>
        /// protobuf-net creates this on first use to hold wire fields that match no member here, so
        /// they can be written out again unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public MallBoxInfo() {
        }
        
        /// <summary>
        /// Field number 1 is the wire identity, and renumbering breaks compatibility with peers.
        /// TwosComplement writes a plain varint, so a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="tid", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid {
            get {
                return this._tid ?? default(int);
            }
            // Any assignment marks the field present. After tid = 0, tidSpecified is true and
            // field 1 is written with value 0. A fresh object also reads tid as 0, but writes
            // nothing.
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
                // This acts only when the requested state differs from the current one. Setting
                // true on an absent field stores the getter's 0. Setting false on a present field
                // clears it to null and discards its value. Setting true on a present field keeps
                // the value it has.
                if (value == (this._tid == null)) {
                    this._tid = value ? this.tid : ((int?)null);
                }
            }
        }
        /// <summary>
        /// protobuf-net finds this method through its ShouldSerialize{Member} name and skips field
        /// 1 when it returns false.
        /// </summary>
        private bool ShouldSerializetid() {
            return this.tidSpecified;
        }
        /// <summary>
        /// Goes through the Specified setter, so the field becomes absent and the next read of tid
        /// gives 0.
        /// </summary>
        private void Resettid() {
            this.tidSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="openTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int openTime {
            get {
                return this._openTime ?? default(int);
            }
            set {
                this._openTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool openTimeSpecified {
            get {
                return this._openTime != null;
            }
            set {
                if (value == (this._openTime == null)) {
                    this._openTime = value ? this.openTime : ((int?)null);
                }
            }
        }
        private bool ShouldSerializeopenTime() {
            return this.openTimeSpecified;
        }
        private void ResetopenTime() {
            this.openTimeSpecified = false;
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="closeTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int closeTime {
            get {
                return this._closeTime ?? default(int);
            }
            set {
                this._closeTime = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool closeTimeSpecified {
            get {
                return this._closeTime != null;
            }
            set {
                if (value == (this._closeTime == null)) {
                    this._closeTime = value ? this.closeTime : ((int?)null);
                }
            }
        }
        private bool ShouldSerializecloseTime() {
            return this.closeTimeSpecified;
        }
        private void ResetcloseTime() {
            this.closeTimeSpecified = false;
        }
        
        /// <summary>
        /// Field 4 follows the same presence rules as tid: 0 from the getter may mean either absent
        /// or an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="purchasedCount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int purchasedCount {
            get {
                return this._purchasedCount ?? default(int);
            }
            set {
                this._purchasedCount = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool purchasedCountSpecified {
            get {
                return this._purchasedCount != null;
            }
            set {
                // Example: with purchasedCount already set to 3, setting Specified to true does
                // nothing, and setting it to false drops the 3.
                if (value == (this._purchasedCount == null)) {
                    this._purchasedCount = value ? this.purchasedCount : ((int?)null);
                }
            }
        }
        private bool ShouldSerializepurchasedCount() {
            return this.purchasedCountSpecified;
        }
        private void ResetpurchasedCount() {
            this.purchasedCountSpecified = false;
        }
        
        /// <summary>
        /// Field 5 is the last declared number. A higher number on the wire lands in the extension
        /// object, not here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="boxType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int boxType {
            get {
                return this._boxType ?? default(int);
            }
            set {
                this._boxType = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool boxTypeSpecified {
            get {
                return this._boxType != null;
            }
            set {
                if (value == (this._boxType == null)) {
                    this._boxType = value ? this.boxType : ((int?)null);
                }
            }
        }
        private bool ShouldSerializeboxType() {
            return this.boxTypeSpecified;
        }
        private void ResetboxType() {
            this.boxTypeSpecified = false;
        }
        
        /// <summary>
        /// The backing field is passed by reference so the helper can create and store the
        /// extension object when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
