/*
 * Declares the protobuf-net contracts for a mall purchase. MallBuyGoodsMessage wraps an optional
 * request (tag 1) and response (tag 2). The request sends a goods id and a count. The response
 * returns an error code, echoes goodsId and count under tags 2 and 3, and may carry an ItemInfo in
 * tag 4. Every optional scalar keeps its presence in a nullable field, with a *Specified flag, and
 * ShouldSerialize* lets protobuf-net skip the values nobody set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="MallBuyGoodsMessage")]
	public class MallBuyGoodsMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stays null unless a request was decoded or assigned. A null request is not written.
		/// </summary>
		private MallBuyGoodsRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MallBuyGoodsRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private MallBuyGoodsResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MallBuyGoodsResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="MallBuyGoodsRequest")]
	public class MallBuyGoodsRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Reads 0 when absent. Check goodsIdSpecified to tell a missing id from id 0.
		/// </summary>
		private int? _goodsId;
		[ProtoMember(1, IsRequired = false, Name="goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goodsId
		{
			get { return this._goodsId ?? default(int);}
			set { this._goodsId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool goodsIdSpecified
		{
			get { return this._goodsId != null; }
			set { if (value == (this._goodsId == null)) this._goodsId = value ? this.goodsId : (int?)null; }
		}
		private bool ShouldSerializegoodsId() { return this.goodsIdSpecified; }
		private void ResetgoodsId() { this.goodsIdSpecified = false; }

		/// <summary>
		/// Same presence scheme as goodsId. An unset count reads 0 and is not written.
		/// </summary>
		private int? _count;
		[ProtoMember(2, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return this._count ?? default(int);}
			set { this._count = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool countSpecified
		{
			get { return this._count != null; }
			// Example: _count null, countSpecified = true. Since true == (null == null), _count
			// becomes 0 and is then serialised. Setting true a second time does nothing, because
			// the condition is now false.
			set { if (value == (this._count == null)) this._count = value ? this.count : (int?)null; }
		}
		private bool ShouldSerializecount() { return this.countSpecified; }
		private void Resetcount() { this.countSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="MallBuyGoodsResponse")]
	public class MallBuyGoodsResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// When absent, the getter returns ERROR_FAIL. A reply that lacks tag 1 therefore looks
		/// like a failed purchase to code that reads errorCode without checking errorCodeSpecified.
		/// </summary>
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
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

		/// <summary>
		/// Tag 2 here but tag 1 in the request, because errorCode occupies tag 1 in the response.
		/// </summary>
		private int? _goodsId;
		[ProtoMember(2, IsRequired = false, Name="goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goodsId
		{
			get { return this._goodsId ?? default(int);}
			set { this._goodsId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool goodsIdSpecified
		{
			get { return this._goodsId != null; }
			set { if (value == (this._goodsId == null)) this._goodsId = value ? this.goodsId : (int?)null; }
		}
		private bool ShouldSerializegoodsId() { return this.goodsIdSpecified; }
		private void ResetgoodsId() { this.goodsIdSpecified = false; }

		/// <summary>
		/// Tag 3 in the response. Absent reads 0, the same as in the request.
		/// </summary>
		private int? _count;
		[ProtoMember(3, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return this._count ?? default(int);}
			set { this._count = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool countSpecified
		{
			get { return this._count != null; }
			set { if (value == (this._count == null)) this._count = value ? this.count : (int?)null; }
		}
		private bool ShouldSerializecount() { return this.countSpecified; }
		private void Resetcount() { this.countSpecified = false; }

		/// <summary>
		/// A plain reference with no Specified flag. Null means no item was sent, and
		/// DefaultValue(null) keeps a null item off the wire.
		/// </summary>
		private ItemInfo _itemInfo;
		[ProtoMember(4, IsRequired = false, Name="itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ItemInfo itemInfo
		{
			get { return this._itemInfo; }
			set { this._itemInfo = value; }
		}

		private IExtension extensionObject;
		/// <summary>
		/// Lazily created extension store for unknown tags.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
