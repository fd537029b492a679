/*
 * Envelope for taking a chef gift, pairing a TakeChefGiftRequest at field 1 with a
 * TakeChefGiftReponse at field 2. Both default to null and are skipped on the wire when null, so
 * one message may carry only one side of the exchange.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
    [Serializable]
    [ProtoContract(Name="TakeChefGiftMessage")]
    public class TakeChefGiftMessage : global::ProtoBuf.IExtensible
    {
        private TakeChefGiftRequest _request;
        private TakeChefGiftReponse _response;
        [ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TakeChefGiftRequest request
        {
            get
            {
                return this._request;
            }
            set
            {
                this._request = value;
            }
        }

        [ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public TakeChefGiftReponse response
        {
            get
            {
                return this._response;
            }
            set
            {
                this._response = value;
            }
        }

        /// <summary>
        /// Holds wire fields that have no member here. GetExtensionObject creates it on first need
        /// when createIfMissing is true, so those fields are written back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    
}
