/*
 * Defines a redeem-item-by-resource exchange. The envelope carries an optional request at tag 1
 * and an optional response at tag 2. The request names an item and a count, and the response
 * returns an error code with an item and a count. All scalar fields use nullable stores, so each
 * can be absent, and their getters hide absence behind a default.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="RedeemItemByResourceMessage")]
	public class RedeemItemByResourceMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A null request leaves tag 1 off the wire, and DefaultValue(null) marks null as this
		/// member's default.
		/// </summary>
		private RedeemItemByResourceRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public RedeemItemByResourceRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private RedeemItemByResourceResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public RedeemItemByResourceResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="RedeemItemByResourceRequest")]
	public class RedeemItemByResourceRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// itemId and count are tags 1 and 2 here but tags 2 and 3 in RedeemItemByResourceResponse,
		/// so the bytes of one type do not decode as the other.
		/// </summary>
		private int? _itemId;
		[ProtoMember(1, IsRequired = false, Name="itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int itemId
		{
			get { return this._itemId ?? default(int);}
			set { this._itemId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool itemIdSpecified
		{
			get { return this._itemId != null; }
			set { if (value == (this._itemId == null)) this._itemId = value ? this.itemId : (int?)null; }
		}
		private bool ShouldSerializeitemId() { return this.itemIdSpecified; }
		private void ResetitemId() { this.itemIdSpecified = false; }

		private int? _count;
		[ProtoMember(2, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return this._count ?? default(int);}
			// No bounds are checked: 0 or a negative count is stored and sent as given. Assigning
			// count = 0 still marks the field present.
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

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="RedeemItemByResourceResponse")]
	public class RedeemItemByResourceResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// An absent errorCode reads as ERROR_FAIL rather than default(ErrorCode). Code that only
		/// reads errorCode therefore sees that value for a missing field, so use errorCodeSpecified
		/// to learn whether the code was actually sent.
		/// </summary>
		private ErrorCode? _errorCode;
		/// <summary>
		/// The enum travels as its integer value in a varint.
		/// </summary>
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
			// Setting the flag to true on an absent errorCode stores ERROR_FAIL, the getter's
			// fallback, not the enum's zero value.
			set { if (value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (ErrorCode?)null; }
		}
		private bool ShouldSerializeerrorCode() { return this.errorCodeSpecified; }
		private void ReseterrorCode() { this.errorCodeSpecified = false; }

		private int? _itemId;
		[ProtoMember(2, IsRequired = false, Name="itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int itemId
		{
			get { return this._itemId ?? default(int);}
			set { this._itemId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool itemIdSpecified
		{
			get { return this._itemId != null; }
			set { if (value == (this._itemId == null)) this._itemId = value ? this.itemId : (int?)null; }
		}
		private bool ShouldSerializeitemId() { return this.itemIdSpecified; }
		private void ResetitemId() { this.itemIdSpecified = false; }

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
		/// Each of the three classes keeps its own extension store, so unknown tags are preserved
		/// separately for each nested message.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
