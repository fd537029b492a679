/*
 * Protocol-buffer message that groups three optional nested messages, NgpData, PiggyData and
 * SlotMachData, under fields 1 to 3. Presence is carried by the references themselves: a null
 * property is left off the wire, and a missing field leaves it null after reading. Consumers must
 * null-check each one before use.
 */
namespace LorroVo.Network.Proto {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using global::ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="MiscData")]
    public class MiscData : global::ProtoBuf.IExtensible {
        /// <summary>
        /// All three stay null until assigned or read from the wire. The constructor creates none
        /// of them.
        /// </summary>
        private NgpData _ngpData;
        private PiggyData _piggyData;
        private SlotMachData _slotMachData;
        private global::ProtoBuf.IExtension extensionObject;
        public MiscData() {
        }
        
        /// <summary>
        /// Written as a length-prefixed sub-message. The nested type's own presence rules decide
        /// what goes inside.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="ngpData", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NgpData ngpData {
            get {
                return this._ngpData;
            }
            set {
                this._ngpData = value;
            }
        }
        
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="piggyData", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PiggyData piggyData {
            get {
                return this._piggyData;
            }
            set {
                this._piggyData = value;
            }
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="slotMachData", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SlotMachData slotMachData {
            get {
                return this._slotMachData;
            }
            set {
                this._slotMachData = value;
            }
        }
        
        /// <summary>
        /// Keeps the bytes of any field number other than 1 to 3 so they survive a read and a later
        /// write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
