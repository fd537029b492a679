/*
 * Defines the level-play exchange: GameLevelPlayMessage carries an optional request at tag 1 and
 * an optional response at tag 2. The request names a level id, a task id and a list of selected
 * ItemInfo entries, and the response returns an error code followed by those same three fields.
 * Each scalar keeps a nullable backing field so that a field never set differs from one set to its
 * default value. The getter hides this by returning the default, while the Specified property and
 * the ShouldSerialize method expose it and decide whether the field is written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="GameLevelPlayMessage")]
	public class GameLevelPlayMessage : global::ProtoBuf.IExtensible
	{
		private GameLevelPlayRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GameLevelPlayRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private GameLevelPlayResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GameLevelPlayResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="GameLevelPlayRequest")]
	public class GameLevelPlayRequest : global::ProtoBuf.IExtensible
	{
		private string _levelId;
		[ProtoMember(1, IsRequired = false, Name="levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string levelId
		{
			// An unset id reads as the empty string while levelIdSpecified stays false and tag 1
			// is omitted; assigning null clears it again.
			get { return this._levelId ?? "";}
			set { this._levelId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelIdSpecified
		{
			get { return this._levelId != null; }
			// Acts only when the requested state differs: true on an unset field stores the getter
			// result, the empty string, and false on a set field drops it to null.
			set { if (value == (this._levelId == null)) this._levelId = value ? this.levelId : (string)null; }
		}
		private bool ShouldSerializelevelId() { return this.levelIdSpecified; }
		private void ResetlevelId() { this.levelIdSpecified = false; }

		private int? _taskId;
		[ProtoMember(2, IsRequired = false, Name="taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int taskId
		{
			// Example: taskId = 0 sends tag 2 with value 0, while an untouched taskId sends
			// nothing; both read back as 0, and only taskIdSpecified tells them apart.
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
		/// Created once and never replaced, so it is never null; callers Add to it, deserialising
		/// appends incoming entries to it, and an empty list writes nothing.
		/// </summary>
		private readonly List<ItemInfo> _selectedItems = new List<ItemInfo>();
		[ProtoMember(3, Name="selectedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemInfo> selectedItems
		{
			get { return this._selectedItems; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="GameLevelPlayResponse")]
	public class GameLevelPlayResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// An absent code reads as ERROR_FAIL, so a response lacking tag 1 counts as a failure;
			// errorCodeSpecified shows whether a code was actually sent.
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
		/// <summary>
		/// Response tags sit one above the matching request tags because errorCode holds tag 1, so
		/// levelId is tag 1 in the request and tag 2 here.
		/// </summary>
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

		private readonly List<ItemInfo> _selectedItems = new List<ItemInfo>();
		[ProtoMember(4, Name="selectedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemInfo> selectedItems
		{
			get { return this._selectedItems; }
		}

		/// <summary>
		/// Holds fields whose tags this class does not declare, created on first need, so they
		/// survive a read and rewrite.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
