/*
 * Declares the protobuf-net contracts for logout. LogoutMessage is an envelope with an optional
 * LogoutRequest in field 1 and an optional LogoutResponse in field 2, so a single message type
 * carries both directions. The request has no fields. The response holds only an error code, and
 * whether that code was sent is tracked apart from its value. Each type keeps wire fields it does
 * not declare in an extension object, so they survive a decode and re-encode.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="LogoutMessage")]
	public class LogoutMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// When null, field 1 is left off the wire. After decoding, it stays null if the peer sent
		/// no request.
		/// </summary>
		private LogoutRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public LogoutRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private LogoutResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public LogoutResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		/// <summary>
		/// Filled lazily by Extensible.GetExtensionObject, and only when createIfMissing is true.
		/// It holds unknown fields read from the wire.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="LogoutRequest")]
	public class LogoutRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// LogoutRequest encodes to zero bytes of its own. Even so, a non-null instance inside
		/// LogoutMessage is still written as an empty field 1, so the receiver can tell that a
		/// request was sent.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="LogoutResponse")]
	public class LogoutResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means no code arrived. The getter then reports ERROR_FAIL, so a response missing
		/// the field reads as a failure rather than as the enum's zero member.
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
			// The setter acts only when the requested state differs from the current one. With
			// _errorCode null, setting true stores ERROR_FAIL explicitly, so it gets written.
			// Setting false clears it back to null.
			set { if (value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (ErrorCode?)null; }
		}
		private bool ShouldSerializeerrorCode() { return this.errorCodeSpecified; }
		private void ReseterrorCode() { this.errorCodeSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
