/*
 * Defines the trade-order creation exchange. TradeOrderCreateRequest sends type, productTid,
 * payAmount and channel. TradeOrderCreateResponse returns an error code, the same four values, a
 * tradeNo string and an optional nested WxPayParam of six strings. Every scalar and string keeps a
 * nullable backing field, so an unset value reads as 0, 0f or an empty string while its Specified
 * property and ShouldSerialize method keep it off the wire. The request numbers its fields 1 to 4
 * and the response shifts them after errorCode, so each class must be encoded with its own
 * contract.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="TradeOrderCreateRequest")]
	public class TradeOrderCreateRequest : global::ProtoBuf.IExtensible
	{
		private int? _type;
		[ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return this._type ?? default(int);}
			set { this._type = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool typeSpecified
		{
			get { return this._type != null; }
			// For example, on a fresh request setting typeSpecified = true stores 0 and marks type
			// present, so it is written as 0. Setting typeSpecified = false afterwards nulls it
			// again and the field is dropped.
			set { if (value == (this._type == null)) this._type = value ? this.type : (int?)null; }
		}
		private bool ShouldSerializetype() { return this.typeSpecified; }
		private void Resettype() { this.typeSpecified = false; }

		private int? _productTid;
		[ProtoMember(2, IsRequired = false, Name="productTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int productTid
		{
			get { return this._productTid ?? default(int);}
			set { this._productTid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool productTidSpecified
		{
			get { return this._productTid != null; }
			set { if (value == (this._productTid == null)) this._productTid = value ? this.productTid : (int?)null; }
		}
		private bool ShouldSerializeproductTid() { return this.productTidSpecified; }
		private void ResetproductTid() { this.productTidSpecified = false; }

		/// <summary>
		/// payAmount is a single-precision float with about seven significant digits. A value such
		/// as 0.1f is held as the nearest binary fraction, not exactly 0.1.
		/// </summary>
		private float? _payAmount;
		/// <summary>
		/// FixedSize writes the float as four little-endian bytes (wire type fixed32) rather than a
		/// varint, so the peer must decode tag 3 the same way.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="payAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float payAmount
		{
			// Reads 0f when absent. A received 0f and a missing amount can be told apart only
			// through payAmountSpecified.
			get { return this._payAmount ?? default(float);}
			set { this._payAmount = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool payAmountSpecified
		{
			get { return this._payAmount != null; }
			set { if (value == (this._payAmount == null)) this._payAmount = value ? this.payAmount : (float?)null; }
		}
		private bool ShouldSerializepayAmount() { return this.payAmountSpecified; }
		private void ResetpayAmount() { this.payAmountSpecified = false; }

		private int? _channel;
		/// <summary>
		/// channel uses the same varint layout and 0 fallback as type, and no range check is
		/// applied to it.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int channel
		{
			get { return this._channel ?? default(int);}
			set { this._channel = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool channelSpecified
		{
			get { return this._channel != null; }
			set { if (value == (this._channel == null)) this._channel = value ? this.channel : (int?)null; }
		}
		private bool ShouldSerializechannel() { return this.channelSpecified; }
		private void Resetchannel() { this.channelSpecified = false; }

		/// <summary>
		/// Created lazily on first request with createIfMissing true, and kept for the object's
		/// lifetime so unmapped fields survive a round trip.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="TradeOrderCreateResponse")]
	public class TradeOrderCreateResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// A missing code reads as ERROR_FAIL, so check errorCodeSpecified before trusting it
			// as the server's answer.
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

		private int? _type;
		/// <summary>
		/// type moves to tag 2 and productTid to tag 3, one above their request tags, since
		/// errorCode holds tag 1 here.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return this._type ?? default(int);}
			set { this._type = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool typeSpecified
		{
			get { return this._type != null; }
			set { if (value == (this._type == null)) this._type = value ? this.type : (int?)null; }
		}
		private bool ShouldSerializetype() { return this.typeSpecified; }
		private void Resettype() { this.typeSpecified = false; }

		private int? _productTid;
		[ProtoMember(3, IsRequired = false, Name="productTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int productTid
		{
			get { return this._productTid ?? default(int);}
			set { this._productTid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool productTidSpecified
		{
			get { return this._productTid != null; }
			set { if (value == (this._productTid == null)) this._productTid = value ? this.productTid : (int?)null; }
		}
		private bool ShouldSerializeproductTid() { return this.productTidSpecified; }
		private void ResetproductTid() { this.productTidSpecified = false; }

		/// <summary>
		/// tradeNo appears only in the response. It reads as an empty string when absent and counts
		/// as present once any string, even an empty one, is assigned.
		/// </summary>
		private string _tradeNo;
		[ProtoMember(4, IsRequired = false, Name="tradeNo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string tradeNo
		{
			get { return this._tradeNo ?? "";}
			set { this._tradeNo = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool tradeNoSpecified
		{
			get { return this._tradeNo != null; }
			set { if (value == (this._tradeNo == null)) this._tradeNo = value ? this.tradeNo : (string)null; }
		}
		private bool ShouldSerializetradeNo() { return this.tradeNoSpecified; }
		private void ResettradeNo() { this.tradeNoSpecified = false; }

		private float? _payAmount;
		/// <summary>
		/// The same fixed four-byte float as the request's payAmount, but here at tag 5.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="payAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float payAmount
		{
			get { return this._payAmount ?? default(float);}
			set { this._payAmount = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool payAmountSpecified
		{
			get { return this._payAmount != null; }
			set { if (value == (this._payAmount == null)) this._payAmount = value ? this.payAmount : (float?)null; }
		}
		private bool ShouldSerializepayAmount() { return this.payAmountSpecified; }
		private void ResetpayAmount() { this.payAmountSpecified = false; }

		private int? _channel;
		/// <summary>
		/// channel sits at tag 6 here against tag 4 in the request; it reads as 0 when absent.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int channel
		{
			get { return this._channel ?? default(int);}
			set { this._channel = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool channelSpecified
		{
			get { return this._channel != null; }
			set { if (value == (this._channel == null)) this._channel = value ? this.channel : (int?)null; }
		}
		private bool ShouldSerializechannel() { return this.channelSpecified; }
		private void Resetchannel() { this.channelSpecified = false; }

		/// <summary>
		/// Null when the response carries no WxPayParam, and DefaultValue(null) keeps it off the
		/// wire. Callers must check for null before reading its strings.
		/// </summary>
		private WxPayParam _wxPayParam;
		[ProtoMember(7, IsRequired = false, Name="wxPayParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public WxPayParam wxPayParam
		{
			get { return this._wxPayParam; }
			set { this._wxPayParam = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="WxPayParam")]
	public class WxPayParam : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// All six fields are strings, timestamp included, so the class keeps them as received text
		/// with no parsing. Each reads as empty when absent and as present once assigned.
		/// </summary>
		private string _appid;
		[ProtoMember(1, IsRequired = false, Name="appid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string appid
		{
			get { return this._appid ?? "";}
			set { this._appid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool appidSpecified
		{
			get { return this._appid != null; }
			set { if (value == (this._appid == null)) this._appid = value ? this.appid : (string)null; }
		}
		private bool ShouldSerializeappid() { return this.appidSpecified; }
		private void Resetappid() { this.appidSpecified = false; }

		private string _partnerid;
		[ProtoMember(2, IsRequired = false, Name="partnerid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string partnerid
		{
			get { return this._partnerid ?? "";}
			set { this._partnerid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool partneridSpecified
		{
			get { return this._partnerid != null; }
			set { if (value == (this._partnerid == null)) this._partnerid = value ? this.partnerid : (string)null; }
		}
		private bool ShouldSerializepartnerid() { return this.partneridSpecified; }
		private void Resetpartnerid() { this.partneridSpecified = false; }

		private string _prepayid;
		[ProtoMember(3, IsRequired = false, Name="prepayid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string prepayid
		{
			get { return this._prepayid ?? "";}
			set { this._prepayid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool prepayidSpecified
		{
			get { return this._prepayid != null; }
			set { if (value == (this._prepayid == null)) this._prepayid = value ? this.prepayid : (string)null; }
		}
		private bool ShouldSerializeprepayid() { return this.prepayidSpecified; }
		private void Resetprepayid() { this.prepayidSpecified = false; }

		private string _noncestr;
		[ProtoMember(4, IsRequired = false, Name="noncestr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string noncestr
		{
			get { return this._noncestr ?? "";}
			set { this._noncestr = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool noncestrSpecified
		{
			get { return this._noncestr != null; }
			set { if (value == (this._noncestr == null)) this._noncestr = value ? this.noncestr : (string)null; }
		}
		private bool ShouldSerializenoncestr() { return this.noncestrSpecified; }
		private void Resetnoncestr() { this.noncestrSpecified = false; }

		private string _timestamp;
		/// <summary>
		/// timestamp is held as a string, not a number, so no format or range is checked on read or
		/// write.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string timestamp
		{
			get { return this._timestamp ?? "";}
			set { this._timestamp = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool timestampSpecified
		{
			get { return this._timestamp != null; }
			set { if (value == (this._timestamp == null)) this._timestamp = value ? this.timestamp : (string)null; }
		}
		private bool ShouldSerializetimestamp() { return this.timestampSpecified; }
		private void Resettimestamp() { this.timestampSpecified = false; }

		private string _sign;
		/// <summary>
		/// sign is stored and written unchanged as a string at tag 6; the class does not compute or
		/// alter it.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name="sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sign
		{
			get { return this._sign ?? "";}
			set { this._sign = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool signSpecified
		{
			get { return this._sign != null; }
			set { if (value == (this._sign == null)) this._sign = value ? this.sign : (string)null; }
		}
		private bool ShouldSerializesign() { return this.signSpecified; }
		private void Resetsign() { this.signSpecified = false; }

		/// <summary>
		/// Holds unrecognised fields from the wire so that re-serialising a WxPayParam keeps them
		/// alongside the six known strings.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
