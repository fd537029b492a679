/*
 * Defines protobuf-net contracts for trade orders: an envelope for order creation, plus a check
 * request, check response and envelope for order checking. Strings use a null backing field to
 * mean absent. Their getters turn null into an empty string, and Specified properties expose or
 * toggle presence. ShouldSerialize and Reset methods, matched by name, keep protobuf-net from
 * writing fields that were never set. The check response adds an errorCode at tag 1 and shifts
 * orderId, productId and tradeNo up by one tag relative to the request. Envelope members are plain
 * references that stay null until assigned.
 */
namespace LorroVo.Network.Proto {
    /// <summary>
    /// Envelope with the create request at tag 1 and the create response at tag 2; both fields
    /// start null and have no presence flag besides null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TradeOrderCreateMessage")]
    public class TradeOrderCreateMessage : global::ProtoBuf.IExtensible
    {
        private TradeOrderCreateRequest _request;
        private TradeOrderCreateResponse _response;

        public TradeOrderCreateMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(TradeOrderCreateRequest))]
        public TradeOrderCreateRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(TradeOrderCreateResponse))]
        public TradeOrderCreateResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TradeOrderCheckRequest")]
    public class TradeOrderCheckRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Null marks the order id as absent; a non-null value, even an empty one, counts as
        /// present.
        /// </summary>
        private string _orderId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderId
        {
            // An absent id and an explicitly sent empty string both read as "", so use
            // orderIdSpecified to tell them apart.
            get { return _orderId ?? ""; }
            set { _orderId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool orderIdSpecified
        {
            get { return _orderId != null; }
            set
            {
                // Changes only on a presence flip. Setting true while null stores "" (from the
                // getter), so an empty string will then be written. Setting false on a present
                // value clears it to null.
                if (value == (_orderId == null))
                    _orderId = value ? this.orderId : (string) null;
            }
        }
        /// <summary>
        /// Matched by protobuf-net by name, so an unset orderId is left out of the encoded message.
        /// </summary>
        private bool ShouldSerializeorderId() => this.orderIdSpecified;
        private void ResetorderId() => this.orderIdSpecified = false;

        /// <summary>
        /// Tag 2 in the request; follows the same null-means-absent rule as orderId.
        /// </summary>
        private string _productId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string productId
        {
            get { return _productId ?? ""; }
            set { _productId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool productIdSpecified
        {
            get { return _productId != null; }
            set
            {
                if (value == (_productId == null))
                    _productId = value ? this.productId : (string) null;
            }
        }
        private bool ShouldSerializeproductId() => this.productIdSpecified;
        private void ResetproductId() => this.productIdSpecified = false;

        /// <summary>
        /// Tag 3 in the request and tag 4 in the response, so the two types are not wire-compatible
        /// field for field.
        /// </summary>
        private string _tradeNo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tradeNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tradeNo
        {
            get { return _tradeNo ?? ""; }
            set { _tradeNo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool tradeNoSpecified
        {
            get { return _tradeNo != null; }
            set
            {
                if (value == (_tradeNo == null))
                    _tradeNo = value ? this.tradeNo : (string) null;
            }
        }
        private bool ShouldSerializetradeNo() => this.tradeNoSpecified;
        private void ResettradeNo() => this.tradeNoSpecified = false;
        /// <summary>
        /// Holds fields with tags this contract does not declare, created on demand through
        /// GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TradeOrderCheckResponse")]
    public class TradeOrderCheckResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nullable so that errorCodeSpecified can report whether tag 1 was received.
        /// </summary>
        private ErrorCode? _errorCode;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // Absent reads as ERROR_FAIL, not the enum's zero value. A response holding only an
            // orderId therefore reports failure unless the sender set errorCode.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set
            {
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?) null;
            }
        }
        private bool ShouldSerializeerrorCode() => this.errorCodeSpecified;
        private void ReseterrorCode() => this.errorCodeSpecified = false;

        /// <summary>
        /// Tag 2 here against tag 1 in TradeOrderCheckRequest, because errorCode takes tag 1.
        /// </summary>
        private string _orderId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string orderId
        {
            get { return _orderId ?? ""; }
            set { _orderId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool orderIdSpecified
        {
            get { return _orderId != null; }
            set
            {
                if (value == (_orderId == null))
                    _orderId = value ? this.orderId : (string) null;
            }
        }
        private bool ShouldSerializeorderId() => this.orderIdSpecified;
        private void ResetorderId() => this.orderIdSpecified = false;

        /// <summary>
        /// Tag 3; "" when absent, with presence reported by productIdSpecified.
        /// </summary>
        private string _productId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string productId
        {
            get { return _productId ?? ""; }
            set { _productId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool productIdSpecified
        {
            get { return _productId != null; }
            set
            {
                if (value == (_productId == null))
                    _productId = value ? this.productId : (string) null;
            }
        }
        private bool ShouldSerializeproductId() => this.productIdSpecified;
        private void ResetproductId() => this.productIdSpecified = false;

        /// <summary>
        /// Tag 4; the presence toggle below follows the same flip-only rule as the other string
        /// fields.
        /// </summary>
        private string _tradeNo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tradeNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string tradeNo
        {
            get { return _tradeNo ?? ""; }
            set { _tradeNo = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool tradeNoSpecified
        {
            get { return _tradeNo != null; }
            set
            {
                if (value == (_tradeNo == null))
                    _tradeNo = value ? this.tradeNo : (string) null;
            }
        }
        private bool ShouldSerializetradeNo() => this.tradeNoSpecified;
        private void ResettradeNo() => this.tradeNoSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope for the check exchange: request at tag 1, response at tag 2, either of which may be
    /// null after decoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TradeOrderCheckMessage")]
    public class TradeOrderCheckMessage : global::ProtoBuf.IExtensible
    {
        private TradeOrderCheckRequest _request;
        private TradeOrderCheckResponse _response;

        public TradeOrderCheckMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(TradeOrderCheckRequest))]
        public TradeOrderCheckRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(TradeOrderCheckResponse))]
        public TradeOrderCheckResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        /// <summary>
        /// Per-instance store for unknown-tag fields, so data this contract does not declare
        /// survives a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
