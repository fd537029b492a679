/*
 * Carries a skin change for one object in a shop. The envelope holds an optional request at tag 1
 * and an optional response at tag 2, and the response reports an error code with the shop, object
 * and skin ids. Every response field is optional: absent ids read as 0 and an absent error code
 * reads as ERROR_FAIL.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ShopObjectChangeSkinMessage")]
	public class ShopObjectChangeSkinMessage : global::ProtoBuf.IExtensible
	{
		private ShopObjectChangeSkinRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ShopObjectChangeSkinRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		/// <summary>
		/// A null response omits tag 2, so a message carrying only a request decodes with response
		/// null.
		/// </summary>
		private ShopObjectChangeSkinResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ShopObjectChangeSkinResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="ShopObjectChangeSkinResponse")]
	public class ShopObjectChangeSkinResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// An absent errorCode reads as ERROR_FAIL, so errorCodeSpecified is the only way to tell
		/// an unsent code from a sent ERROR_FAIL.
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
			// With _errorCode null, setting errorCodeSpecified to true stores ERROR_FAIL. With any
			// stored code, setting it to true is a no-op and setting it to false clears the code.
			set { if (value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (ErrorCode?)null; }
		}
		private bool ShouldSerializeerrorCode() { return this.errorCodeSpecified; }
		private void ReseterrorCode() { this.errorCodeSpecified = false; }

		private int? _shopId;
		[ProtoMember(2, IsRequired = false, Name="shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopId
		{
			get { return this._shopId ?? default(int);}
			set { this._shopId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool shopIdSpecified
		{
			get { return this._shopId != null; }
			set { if (value == (this._shopId == null)) this._shopId = value ? this.shopId : (int?)null; }
		}
		private bool ShouldSerializeshopId() { return this.shopIdSpecified; }
		private void ResetshopId() { this.shopIdSpecified = false; }

		/// <summary>
		/// shopId and objectId are separate fields at tags 2 and 3, so a response can carry one
		/// without the other, and each reads as 0 when missing.
		/// </summary>
		private int? _objectId;
		[ProtoMember(3, IsRequired = false, Name="objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int objectId
		{
			get { return this._objectId ?? default(int);}
			set { this._objectId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool objectIdSpecified
		{
			get { return this._objectId != null; }
			set { if (value == (this._objectId == null)) this._objectId = value ? this.objectId : (int?)null; }
		}
		private bool ShouldSerializeobjectId() { return this.objectIdSpecified; }
		private void ResetobjectId() { this.objectIdSpecified = false; }

		/// <summary>
		/// skinId is a plain int at tag 4 with no check against the shop's skin list. Reading 0 can
		/// mean either that the field is absent or that 0 was sent.
		/// </summary>
		private int? _skinId;
		[ProtoMember(4, IsRequired = false, Name="skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skinId
		{
			get { return this._skinId ?? default(int);}
			set { this._skinId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool skinIdSpecified
		{
			get { return this._skinId != null; }
			set { if (value == (this._skinId == null)) this._skinId = value ? this.skinId : (int?)null; }
		}
		private bool ShouldSerializeskinId() { return this.skinIdSpecified; }
		private void ResetskinId() { this.skinIdSpecified = false; }

		/// <summary>
		/// Unknown tags are kept per instance, so the envelope and the response each preserve their
		/// own.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
