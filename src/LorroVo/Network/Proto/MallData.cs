/*
 * Protocol-buffer message for the mall state: four repeated sub-message lists and one optional
 * integer. The lists are created with the object, are readonly and have no setters, so
 * protobuf-net fills them in place with Add instead of replacing them. Deserializing into an
 * instance that already holds entries therefore appends to them. boxInfos and saleInfos both carry
 * MallBoxInfo entries but travel as separate fields, 2 and 5. nextUpdateTime uses the
 * nullable-presence scheme of the other optional integers.
 */
namespace LorroVo.Network.Proto {
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using global::ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="MallData")]
    public class MallData : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Never null, so callers can iterate without a check. An empty list writes nothing for
        /// field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MallRechargeInfo> _rechargeInfos = new global::System.Collections.Generic.List<MallRechargeInfo>();
        private readonly global::System.Collections.Generic.List<MallBoxInfo> _boxInfos = new global::System.Collections.Generic.List<MallBoxInfo>();
        private readonly global::System.Collections.Generic.List<MallGoodsInfo> _randomGoodsInfo = new global::System.Collections.Generic.List<MallGoodsInfo>();
        private int? _nextUpdateTime;
        private readonly global::System.Collections.Generic.List<MallBoxInfo> _saleInfos = new global::System.Collections.Generic.List<MallBoxInfo>();
        private global::ProtoBuf.IExtension extensionObject;
        public MallData() {
        }
        
        /// <summary>
        /// DataFormat.Default writes each element, in list order, as its own length-prefixed
        /// sub-message tagged with field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name="rechargeInfos", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MallRechargeInfo> rechargeInfos {
            get {
                return this._rechargeInfos;
            }
        }
        
        [global::ProtoBuf.ProtoMember(2, Name="boxInfos", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MallBoxInfo> boxInfos {
            get {
                return this._boxInfos;
            }
        }
        
        [global::ProtoBuf.ProtoMember(3, Name="randomGoodsInfo", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MallGoodsInfo> randomGoodsInfo {
            get {
                return this._randomGoodsInfo;
            }
        }
        
        /// <summary>
        /// An absent value reads as 0, so only nextUpdateTimeSpecified tells a missing field from
        /// an explicit 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="nextUpdateTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        public int nextUpdateTime {
            get {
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
                // State changes only on a mismatch: true on an absent field stores 0, and false on
                // a present field clears it to null.
                if (value == (this._nextUpdateTime == null)) {
                    this._nextUpdateTime = value ? this.nextUpdateTime : ((int?)null);
                }
            }
        }
        private bool ShouldSerializenextUpdateTime() {
            return this.nextUpdateTimeSpecified;
        }
        private void ResetnextUpdateTime() {
            this.nextUpdateTimeSpecified = false;
        }
        
        /// <summary>
        /// This is field 5 on the wire even though it is declared after field 4. The position of a
        /// member in the class does not change its number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name="saleInfos", DataFormat=global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MallBoxInfo> saleInfos {
            get {
                return this._saleInfos;
            }
        }
        
        /// <summary>
        /// Preserves any field numbers this class does not declare across a read and a later write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
