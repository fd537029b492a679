/*
 * Defines the take-level-gift exchange. TakeLevelGiftMessage is an envelope with an optional
 * request and response, and TakeLevelGiftRequest names a levelId and taskId. TakeLevelGiftResponse
 * returns an error code, echoes levelId and taskId, and adds giftStatus. Each scalar keeps a
 * nullable backing field so that absence survives a round trip. Getters return a fallback when a
 * field is unset, while the Specified properties and ShouldSerialize methods decide what goes on
 * the wire. Unknown fields land in each class's extension slot.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="TakeLevelGiftMessage")]
	public class TakeLevelGiftMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A null request means tag 1 is not written. A reader that receives no tag 1 sees null
		/// here, so check for null before dereferencing.
		/// </summary>
		private TakeLevelGiftRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public TakeLevelGiftRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private TakeLevelGiftResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public TakeLevelGiftResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="TakeLevelGiftRequest")]
	public class TakeLevelGiftRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// levelId is a string at tag 1 and taskId an int at tag 2. The response places the same
		/// pair at tags 2 and 3, so their numbers do not line up between the two classes.
		/// </summary>
		private string _levelId;
		[ProtoMember(1, IsRequired = false, Name="levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string levelId
		{
			get { return this._levelId ?? "";}
			set { this._levelId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelIdSpecified
		{
			get { return this._levelId != null; }
			// Changes state only when it differs from the current one. Setting true on an unset
			// levelId stores an empty string, setting false nulls it, and repeating the current
			// state does nothing.
			set { if (value == (this._levelId == null)) this._levelId = value ? this.levelId : (string)null; }
		}
		private bool ShouldSerializelevelId() { return this.levelIdSpecified; }
		private void ResetlevelId() { this.levelIdSpecified = false; }

		private int? _taskId;
		[ProtoMember(2, IsRequired = false, Name="taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// <summary>
		/// When this returns false protobuf-net omits taskId. An unset taskId and a taskId of 0
		/// therefore differ on the wire, even though both read as 0.
		/// </summary>
		private bool ShouldSerializetaskId() { return this.taskIdSpecified; }
		private void ResettaskId() { this.taskIdSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="TakeLevelGiftResponse")]
	public class TakeLevelGiftResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// A missing code reads as ERROR_FAIL, so a response without tag 1 looks the same as
			// one reporting ERROR_FAIL unless errorCodeSpecified is checked.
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

		private string _levelId;
		[ProtoMember(2, IsRequired = false, Name="levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string levelId
		{
			get { return this._levelId ?? "";}
			set { this._levelId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelIdSpecified
		{
			get { return this._levelId != null; }
			set { if (value == (this._levelId == null)) this._levelId = value ? this.levelId : (string)null; }
		}
		private bool ShouldSerializelevelId() { return this.levelIdSpecified; }
		private void ResetlevelId() { this.levelIdSpecified = false; }

		private int? _taskId;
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

		/// <summary>
		/// giftStatus is an int read as 0 when absent; giftStatusSpecified is the only way to tell
		/// that from a received 0.
		/// </summary>
		private int? _giftStatus;
		[ProtoMember(4, IsRequired = false, Name="giftStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int giftStatus
		{
			get { return this._giftStatus ?? default(int);}
			set { this._giftStatus = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool giftStatusSpecified
		{
			get { return this._giftStatus != null; }
			set { if (value == (this._giftStatus == null)) this._giftStatus = value ? this.giftStatus : (int?)null; }
		}
		private bool ShouldSerializegiftStatus() { return this.giftStatusSpecified; }
		private void ResetgiftStatus() { this.giftStatusSpecified = false; }

		/// <summary>
		/// Filled lazily with any fields a peer sends that this class does not map, so
		/// re-serialising the response keeps them.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
