/*
 * Declares the protobuf-net contracts for claiming mail attachments. MailGetAttachmentMessage
 * wraps an optional request (field 1) and response (field 2). The request carries a getAll flag
 * and a repeated list of int mail ids. The response carries an error code and then the same two
 * fields, but under tags shifted up by one, so request bytes cannot be parsed as a response. Each
 * optional scalar sits in a nullable field, so "not sent" can be told apart from false or 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="MailGetAttachmentMessage")]
	public class MailGetAttachmentMessage : global::ProtoBuf.IExtensible
	{
		private MailGetAttachmentRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MailGetAttachmentRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private MailGetAttachmentResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public MailGetAttachmentResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="MailGetAttachmentRequest")]
	public class MailGetAttachmentRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null when the peer omitted the flag. The getter then returns false, so only
		/// getAllSpecified shows whether false was actually sent.
		/// </summary>
		private bool? _getAll;
		[ProtoMember(1, IsRequired = false, Name="getAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool getAll
		{
			get { return this._getAll ?? default(bool);}
			set { this._getAll = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool getAllSpecified
		{
			get { return this._getAll != null; }
			// Example: with _getAll null, setting getAllSpecified = true stores false as an
			// explicit value. Setting it to true again changes nothing and keeps whatever value is
			// already stored.
			set { if (value == (this._getAll == null)) this._getAll = value ? this.getAll : (bool?)null; }
		}
		/// <summary>
		/// protobuf-net looks up ShouldSerialize* by name and skips the field when this returns
		/// false. So false is written only after it was assigned or marked specified.
		/// </summary>
		private bool ShouldSerializegetAll() { return this.getAllSpecified; }
		private void ResetgetAll() { this.getAllSpecified = false; }

		/// <summary>
		/// The list is readonly and has no setter. It is therefore never null, and decoding appends
		/// to this same instance, so callers fill it with Add. Without IsPacked, each id is written
		/// as its own tagged varint, and a negative id takes ten bytes under TwosComplement.
		/// </summary>
		private readonly List<int> _mailList = new List<int>();
		[ProtoMember(2, Name="mailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> mailList
		{
			get { return this._mailList; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="MailGetAttachmentResponse")]
	public class MailGetAttachmentResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// A response with no errorCode field reads as ERROR_FAIL, not as the enum's zero
			// value.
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

		private bool? _getAll;
		/// <summary>
		/// Tag 2 here, where the request uses tag 1, because errorCode takes tag 1 in the response.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="getAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool getAll
		{
			get { return this._getAll ?? default(bool);}
			set { this._getAll = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool getAllSpecified
		{
			get { return this._getAll != null; }
			set { if (value == (this._getAll == null)) this._getAll = value ? this.getAll : (bool?)null; }
		}
		private bool ShouldSerializegetAll() { return this.getAllSpecified; }
		private void ResetgetAll() { this.getAllSpecified = false; }

		/// <summary>
		/// Repeated tag 3. It appends during decoding just like the request's list. An empty list
		/// writes nothing, so after a round trip an empty list looks the same as one that was never
		/// sent.
		/// </summary>
		private readonly List<int> _mailList = new List<int>();
		[ProtoMember(3, Name="mailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> mailList
		{
			get { return this._mailList; }
		}

		/// <summary>
		/// Created only on demand, and keeps unrecognised tags so that re-encoding does not drop
		/// them.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
