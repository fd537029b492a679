/*
 * Defines the login exchange: LoginMessage carries an optional LoginRequest at tag 1 and an
 * optional LoginResponse at tag 2. The request sends four strings: account, token, deviceId and
 * channel. The response returns an error code, a long uid, a long currentTime, a newFlag bool, and
 * the account and token strings. Every scalar keeps a nullable backing field whose getter hides
 * absence behind a default (empty string, 0, false or ERROR_FAIL), while the Specified property
 * and the ShouldSerialize method expose it and decide whether the field is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="LoginMessage")]
	public class LoginMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until assigned or read; either side may be missing after a read, since nothing here
		/// requires one.
		/// </summary>
		private LoginRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public LoginRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private LoginResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public LoginResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="LoginRequest")]
	public class LoginRequest : global::ProtoBuf.IExtensible
	{
		private string _account;
		[ProtoMember(1, IsRequired = false, Name="account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string account
		{
			// An unset account reads as the empty string, so an empty account and a missing one
			// look the same here; accountSpecified separates them.
			get { return this._account ?? "";}
			set { this._account = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool accountSpecified
		{
			get { return this._account != null; }
			// Acts only on a real switch: true on an unset account stores the empty string, false
			// on a set account clears it to null, and repeated calls do nothing.
			set { if (value == (this._account == null)) this._account = value ? this.account : (string)null; }
		}
		/// <summary>
		/// Found by name when deciding whether to write tag 1, so renaming the property needs these
		/// renamed with it.
		/// </summary>
		private bool ShouldSerializeaccount() { return this.accountSpecified; }
		private void Resetaccount() { this.accountSpecified = false; }

		private string _token;
		[ProtoMember(2, IsRequired = false, Name="token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get { return this._token ?? "";}
			// Assigning null here clears presence, so tag 2 is omitted rather than sent empty.
			set { this._token = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool tokenSpecified
		{
			get { return this._token != null; }
			set { if (value == (this._token == null)) this._token = value ? this.token : (string)null; }
		}
		private bool ShouldSerializetoken() { return this.tokenSpecified; }
		private void Resettoken() { this.tokenSpecified = false; }

		private string _deviceId;
		[ProtoMember(3, IsRequired = false, Name="deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string deviceId
		{
			get { return this._deviceId ?? "";}
			set { this._deviceId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool deviceIdSpecified
		{
			get { return this._deviceId != null; }
			set { if (value == (this._deviceId == null)) this._deviceId = value ? this.deviceId : (string)null; }
		}
		private bool ShouldSerializedeviceId() { return this.deviceIdSpecified; }
		private void ResetdeviceId() { this.deviceIdSpecified = false; }

		private string _channel;
		[ProtoMember(4, IsRequired = false, Name="channel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string channel
		{
			get { return this._channel ?? "";}
			set { this._channel = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool channelSpecified
		{
			get { return this._channel != null; }
			set { if (value == (this._channel == null)) this._channel = value ? this.channel : (string)null; }
		}
		private bool ShouldSerializechannel() { return this.channelSpecified; }
		private void Resetchannel() { this.channelSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="LoginResponse")]
	public class LoginResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// An absent code reads as ERROR_FAIL, so a reply without tag 1 counts as a failure;
			// errorCodeSpecified tells whether a code was sent.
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

		private long? _uid;
		/// <summary>
		/// Stored as a long and written as a plain varint; a missing uid reads as 0 with
		/// uidSpecified false.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return this._uid ?? default(long);}
			set { this._uid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool uidSpecified
		{
			get { return this._uid != null; }
			set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
		}
		private bool ShouldSerializeuid() { return this.uidSpecified; }
		private void Resetuid() { this.uidSpecified = false; }

		private long? _currentTime;
		[ProtoMember(3, IsRequired = false, Name="currentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long currentTime
		{
			// No unit or epoch is fixed here; the value is carried as sent, and an absent one
			// reads as 0.
			get { return this._currentTime ?? default(long);}
			set { this._currentTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool currentTimeSpecified
		{
			get { return this._currentTime != null; }
			set { if (value == (this._currentTime == null)) this._currentTime = value ? this.currentTime : (long?)null; }
		}
		private bool ShouldSerializecurrentTime() { return this.currentTimeSpecified; }
		private void ResetcurrentTime() { this.currentTimeSpecified = false; }

		private bool? _newFlag;
		/// <summary>
		/// Bools are written as a varint 0 or 1; an unset flag reads as false, the same as a false
		/// that was sent, so only newFlagSpecified tells them apart.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="newFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool newFlag
		{
			get { return this._newFlag ?? default(bool);}
			set { this._newFlag = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool newFlagSpecified
		{
			get { return this._newFlag != null; }
			// True on an unset flag stores false and marks it present, so false is then written as
			// tag 4.
			set { if (value == (this._newFlag == null)) this._newFlag = value ? this.newFlag : (bool?)null; }
		}
		private bool ShouldSerializenewFlag() { return this.newFlagSpecified; }
		private void ResetnewFlag() { this.newFlagSpecified = false; }

		private string _account;
		/// <summary>
		/// Account and token appear again here at tags 5 and 6, not at tags 1 and 2 as in the
		/// request, because the response's first four tags are taken.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string account
		{
			get { return this._account ?? "";}
			set { this._account = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool accountSpecified
		{
			get { return this._account != null; }
			set { if (value == (this._account == null)) this._account = value ? this.account : (string)null; }
		}
		private bool ShouldSerializeaccount() { return this.accountSpecified; }
		private void Resetaccount() { this.accountSpecified = false; }

		private string _token;
		[ProtoMember(6, IsRequired = false, Name="token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string token
		{
			get { return this._token ?? "";}
			set { this._token = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool tokenSpecified
		{
			get { return this._token != null; }
			set { if (value == (this._token == null)) this._token = value ? this.token : (string)null; }
		}
		private bool ShouldSerializetoken() { return this.tokenSpecified; }
		private void Resettoken() { this.tokenSpecified = false; }

		/// <summary>
		/// Holds fields with tags this class does not declare, created on first need, so they
		/// survive a read and rewrite.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
