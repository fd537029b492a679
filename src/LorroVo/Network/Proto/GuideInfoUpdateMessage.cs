/*
 * Defines the guide-update exchange: GuideInfoUpdateMessage carries an optional request at tag 1
 * and an optional response at tag 2. The request sends a guide id, a step and a task id, and the
 * response returns an error code followed by the same three values. Every scalar uses a nullable
 * backing field, so a field the caller never set is left off the wire. Such a field reads back as
 * 0, or as ERROR_FAIL for the error code.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="GuideInfoUpdateMessage")]
	public class GuideInfoUpdateMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until assigned or read from tag 1; nothing here requires the request or the
		/// response to be present, so either may be null after reading.
		/// </summary>
		private GuideInfoUpdateRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GuideInfoUpdateRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private GuideInfoUpdateResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GuideInfoUpdateResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="GuideInfoUpdateRequest")]
	public class GuideInfoUpdateRequest : global::ProtoBuf.IExtensible
	{
		private int? _guideId;
		[ProtoMember(1, IsRequired = false, Name="guideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guideId
		{
			// Returns 0 for an unset id, so guideId alone cannot tell a missing id from id 0;
			// guideIdSpecified can.
			get { return this._guideId ?? default(int);}
			set { this._guideId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool guideIdSpecified
		{
			get { return this._guideId != null; }
			// Acts only on a real switch: true on an unset id stores 0, false on a set id clears
			// it to null, and a repeated call does nothing.
			set { if (value == (this._guideId == null)) this._guideId = value ? this.guideId : (int?)null; }
		}
		/// <summary>
		/// Found by name when deciding whether to write tag 1; Reset clears the value through the
		/// Specified setter.
		/// </summary>
		private bool ShouldSerializeguideId() { return this.guideIdSpecified; }
		private void ResetguideId() { this.guideIdSpecified = false; }

		private int? _step;
		[ProtoMember(2, IsRequired = false, Name="step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int step
		{
			get { return this._step ?? default(int);}
			set { this._step = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool stepSpecified
		{
			get { return this._step != null; }
			set { if (value == (this._step == null)) this._step = value ? this.step : (int?)null; }
		}
		private bool ShouldSerializestep() { return this.stepSpecified; }
		private void Resetstep() { this.stepSpecified = false; }

		private int? _taskId;
		/// <summary>
		/// Tag 3 here; in the response taskId moves to tag 4 because errorCode takes tag 1 and the
		/// other fields shift up by one.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int taskId
		{
			get { return this._taskId ?? default(int);}
			set { this._taskId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool taskIdSpecified
		{
			get { return this._taskId != null; }
			set { if (value == (this._taskId == null)) this._taskId = value ? this.taskId : (int?)null; }
		}
		private bool ShouldSerializetaskId() { return this.taskIdSpecified; }
		private void ResettaskId() { this.taskIdSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="GuideInfoUpdateResponse")]
	public class GuideInfoUpdateResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// Falls back to ERROR_FAIL, so a response without tag 1 reads as a failure rather than
			// a success.
			get { return this._errorCode ?? ErrorCode.ERROR_FAIL;}
			set { this._errorCode = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool errorCodeSpecified
		{
			get { return this._errorCode != null; }
			// True on an unset code stores ERROR_FAIL, the getter fallback, which is then written
			// as if it had been sent.
			set { if (value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (ErrorCode?)null; }
		}
		private bool ShouldSerializeerrorCode() { return this.errorCodeSpecified; }
		private void ReseterrorCode() { this.errorCodeSpecified = false; }

		private int? _guideId;
		/// <summary>
		/// Same guideId as in the request but at tag 2; the two classes use different tag numbers,
		/// so copying fields between them must go by name, not by tag.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="guideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guideId
		{
			get { return this._guideId ?? default(int);}
			set { this._guideId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool guideIdSpecified
		{
			get { return this._guideId != null; }
			set { if (value == (this._guideId == null)) this._guideId = value ? this.guideId : (int?)null; }
		}
		private bool ShouldSerializeguideId() { return this.guideIdSpecified; }
		private void ResetguideId() { this.guideIdSpecified = false; }

		private int? _step;
		[ProtoMember(3, IsRequired = false, Name="step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int step
		{
			get { return this._step ?? default(int);}
			set { this._step = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool stepSpecified
		{
			get { return this._step != null; }
			set { if (value == (this._step == null)) this._step = value ? this.step : (int?)null; }
		}
		private bool ShouldSerializestep() { return this.stepSpecified; }
		private void Resetstep() { this.stepSpecified = false; }

		private int? _taskId;
		[ProtoMember(4, IsRequired = false, Name="taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int taskId
		{
			get { return this._taskId ?? default(int);}
			set { this._taskId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool taskIdSpecified
		{
			get { return this._taskId != null; }
			set { if (value == (this._taskId == null)) this._taskId = value ? this.taskId : (int?)null; }
		}
		private bool ShouldSerializetaskId() { return this.taskIdSpecified; }
		private void ResettaskId() { this.taskIdSpecified = false; }

		/// <summary>
		/// Holds fields with tags this class does not declare, created on first need, so they
		/// survive a read and rewrite.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
