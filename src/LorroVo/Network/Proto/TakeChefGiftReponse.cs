/*
 * Reply to a take-chef-gift request, with an error code, a gift id and a chef level at fields 1 to
 * 3, each optional. Nullable backing fields record whether a value arrived, and the getters fall
 * back to a default. The Specified properties report or toggle presence, and the
 * ShouldSerialize/Reset methods let protobuf-net skip and clear unset members.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
    [Serializable]
    [ProtoContract(Name="TakeChefGiftReponse")]
    public class TakeChefGiftReponse : global::ProtoBuf.IExtensible
    {
        private ErrorCode? _errorCode;
        [ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // A missing error code reads as ERROR_FAIL, not as the enum's default, so callers
            // treat an absent code as a failure unless errorCodeSpecified shows that one was sent.
            get { return this._errorCode ?? ErrorCode.ERROR_FAIL;}
            set { this._errorCode = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return this._errorCode != null; }
            set { if (value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (ErrorCode?)null; }
        }
        private bool ShouldSerializeerrorCode() { return this.errorCodeSpecified; }
        private void ReseterrorCode() { this.errorCodeSpecified = false; }

        private int? _giftId;
        [ProtoMember(2, IsRequired = false, Name="giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int giftId
        {
            // Unset reads as 0; giftIdSpecified tells that apart from a gift id of 0 that was
            // actually sent.
            get { return this._giftId ?? default(int);}
            set { this._giftId = value; }
        }
        [XmlIgnore]
        [Browsable(false)]
        public bool giftIdSpecified
        {
            get { return this._giftId != null; }
            // Changes state only when presence switches. With _giftId null, setting true stores 0;
            // with _giftId 7, setting true keeps 7, and setting false drops it to null so it is no
            // longer written.
            set { if (value == (this._giftId == null)) this._giftId = value ? this.giftId : (int?)null; }
        }
        private bool ShouldSerializegiftId() { return this.giftIdSpecified; }
        private void ResetgiftId() { this.giftIdSpecified = false; }

        private int? _chefLv;
        [ProtoMember(3, IsRequired = false, Name="chefLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chefLv
        {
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
