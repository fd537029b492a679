/*
 * Protocol-buffer message that pairs an optional integer in field 1 with an optional nested
 * ItemInfo message in field 2. The integer tracks presence with a nullable backing field. content
 * uses the reference itself: null is not written, and a missing field leaves it null after
 * reading.
 */
namespace LorroVo.Network.Proto {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using global::ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContract(Name="MallGoodsInfo")]
    public class MallGoodsInfo : global::ProtoBuf.IExtensible {
        private int? _tid;
        private ItemInfo _content;
        private global::ProtoBuf.IExtension extensionObject;
        public MallGoodsInfo() {
        }
        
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
                // Setting true on an absent tid stores 0, setting false on a present one clears
                // it, and a matching state leaves it unchanged.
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
        
        /// <summary>
        /// Null is the default and is never written. A non-null ItemInfo goes out as a
        /// length-prefixed sub-message, so callers must null-check it after reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="content", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ItemInfo content {
            get {
                return this._content;
            }
            set {
                this._content = value;
            }
        }
        
        /// <summary>
        /// Keeps unknown fields so that re-serializing does not drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
