/*
 * Defines the take-piggy-diamond exchange as an envelope with an optional request and response.
 * The request has no fields. The response returns an error code and an optional nested ItemInfo,
 * which stays null when not sent.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="TakePiggyDiamondMessage")]
	public class TakePiggyDiamondMessage : global::ProtoBuf.IExtensible
	{
		private TakePiggyDiamondRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public TakePiggyDiamondRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private TakePiggyDiamondResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public TakePiggyDiamondResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="TakePiggyDiamondRequest")]
	public class TakePiggyDiamondRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// With no fields, an instance writes an empty body, yet the extension slot still keeps any
		/// fields a peer sends.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="TakePiggyDiamondResponse")]
	public class TakePiggyDiamondResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// A missing code reads as ERROR_FAIL; errorCodeSpecified shows whether the server set
			// it.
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
		/// This reference field has no Specified pair, because null is both the absent state and
		/// the DefaultValue. The serializer writes tag 2 only when an ItemInfo is assigned, so
		/// readers must check for null.
		/// </summary>
		private ItemInfo _itemInfo;
		[ProtoMember(2, IsRequired = false, Name="itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ItemInfo itemInfo
		{
			get { return this._itemInfo; }
			set { this._itemInfo = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
