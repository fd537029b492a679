/*
 * Protocol-buffer message with four optional varint integers in fields 1 to 4, all using one
 * presence scheme. Each has a nullable backing field where null means absent, an int property that
 * reads an absent value as 0, and Specified, ShouldSerialize and Reset members that test or clear
 * that null. Because the getters turn an absent value into 0, code that must tell an unset diamond
 * from a zero one has to check diamondSpecified. Fields are written in number order, diamond first
 * and closeTime last.
 */
namespace LorroVo.Network.Proto {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using global::ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="PiggyData")]
    public class PiggyData : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The default constructor leaves every backing field null, so a fresh instance serializes
        /// to no bytes.
        /// </summary>
        private int? _diamond;
        private int? _purchasedCount;
        private int? _openTime;
        private int? _closeTime;
        private global::ProtoBuf.IExtension extensionObject;
        public PiggyData() {
        }
        
        /// <summary>
        /// Negative values are accepted but take ten bytes each under TwosComplement.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="diamond", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int diamond {
            get {
                return this._diamond ?? default(int);
            }
            // Any assignment, 0 included, marks field 1 present, so it will be written.
            set {
                this._diamond = value;
            }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public bool diamondSpecified {
            get {
                return this._diamond != null;
            }
            set {
                // Example: on a fresh object, setting diamondSpecified to true stores 0, and field
                // 1 is written as 0. Setting it to false afterwards clears the value back to null.
                if (value == (this._diamond == null)) {
                    this._diamond = value ? this.diamond : ((int?)null);
                }
            }
        }
        /// <summary>
        /// protobuf-net calls this through its ShouldSerialize name pattern to skip field 1 when
        /// diamond is absent.
        /// </summary>
        private bool ShouldSerializediamond() {
            return this.diamondSpecified;
        }
        private void Resetdiamond() {
            this.diamondSpecified = false;
        }
        
        /// <summary>
        /// Field 2. Its presence is independent of diamond: setting one does not mark the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="purchasedCount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// openTime and closeTime are separate fields, and nothing here checks how their values
        /// relate to each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="openTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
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
                    // Setting true on an absent openTime stores 0, and setting false on a present
                    // one discards its value.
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
        
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="closeTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// <summary>
        /// Clears through the Specified setter, so field 4 is omitted on the next write.
        /// </summary>
        private void ResetcloseTime() {
            this.closeTimeSpecified = false;
        }
        
        /// <summary>
        /// Lets unknown fields round-trip through this message.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
