/*
 * Request to take a chef gift, giving the gift id at field 1 and the chef level at field 2,
 * whereas TakeChefGiftReponse numbers these same values 2 and 3. Both are optional ints held as
 * nullables, so an unset field is left out rather than sent as 0.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
    [Serializable]
    [ProtoContract(Name="TakeChefGiftRequest")]
    public class TakeChefGiftRequest : global::ProtoBuf.IExtensible
    {
        private int? _giftId;
        [ProtoMember(1, IsRequired = false, Name="giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int giftId
        {
            get { return this._giftId ?? default(int);}
            set { this._giftId = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool giftIdSpecified
        {
            get { return this._giftId != null; }
            set { if (value == (this._giftId == null)) this._giftId = value ? this.giftId : (int?)null; }
        }
        /// <summary>
        /// protobuf-net calls this by name through its ShouldSerialize convention, and returning
        /// false keeps an unset giftId off the wire. ResetgiftId below clears the value through the
        /// Specified setter.
        /// </summary>
        private bool ShouldSerializegiftId() { return this.giftIdSpecified; }
        private void ResetgiftId() { this.giftIdSpecified = false; }

        private int? _chefLv;
        [ProtoMember(2, IsRequired = false, Name="chefLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chefLv
        {
            // Reads 0 when absent, which looks the same as an explicit 0 unless chefLvSpecified is
            // checked.
            get { return this._chefLv ?? default(int);}
            set { this._chefLv = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool chefLvSpecified
        {
            get { return this._chefLv != null; }
            set { if (value == (this._chefLv == null)) this._chefLv = value ? this.chefLv : (int?)null; }
        }
        private bool ShouldSerializechefLv() { return this.chefLvSpecified; }
        private void ResetchefLv() { this.chefLvSpecified = false; }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
}
