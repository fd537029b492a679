/*
 * Describes a snapshot of special levels. SpecialLevelData pairs an optional nextUpdateTime with a
 * repeated list of SpecialLevelInfo entries, each giving a levelId, taskId, customerId and
 * createTime. Scalars keep nullable backing fields, so the getter returns a fallback and the
 * Specified property reports whether a value was set. The list has no such flag and is always
 * present, though it may be empty. Both classes keep an extension slot that preserves unrecognised
 * fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="SpecialLevelData")]
	public class SpecialLevelData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stored as a plain int and read as 0 when absent; the class applies no unit or range
		/// check.
		/// </summary>
		private int? _nextUpdateTime;
		[ProtoMember(1, IsRequired = false, Name="nextUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nextUpdateTime
		{
			get { return this._nextUpdateTime ?? default(int);}
			set { this._nextUpdateTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool nextUpdateTimeSpecified
		{
			get { return this._nextUpdateTime != null; }
			set { if (value == (this._nextUpdateTime == null)) this._nextUpdateTime = value ? this.nextUpdateTime : (int?)null; }
		}
		private bool ShouldSerializenextUpdateTime() { return this.nextUpdateTimeSpecified; }
		private void ResetnextUpdateTime() { this.nextUpdateTimeSpecified = false; }

		/// <summary>
		/// Readonly and created at construction, so specInfos is never null. protobuf-net adds
		/// decoded entries to this same list. An empty list writes nothing, and the reader likewise
		/// ends up with an empty list.
		/// </summary>
		private readonly List<SpecialLevelInfo> _specInfos = new List<SpecialLevelInfo>();
		/// <summary>
		/// There is no IsRequired and no Specified pair here: a repeated field has no presence
		/// flag, only its number of entries.
		/// </summary>
		[ProtoMember(2, Name="specInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SpecialLevelInfo> specInfos
		{
			get { return this._specInfos; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="SpecialLevelInfo")]
	public class SpecialLevelInfo : global::ProtoBuf.IExtensible
	{
		private string _levelId;
		[ProtoMember(1, IsRequired = false, Name="levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string levelId
		{
			// An unset levelId reads as an empty string, yet an explicitly set empty string still
			// counts as present and is written. Only levelIdSpecified separates the two.
			get { return this._levelId ?? "";}
			set { this._levelId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelIdSpecified
		{
			get { return this._levelId != null; }
			// Setting true on an unset levelId stores the getter's fallback, so the field becomes
			// present holding an empty string.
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
		private bool ShouldSerializetaskId() { return this.taskIdSpecified; }
		private void ResettaskId() { this.taskIdSpecified = false; }

		private int? _customerId;
		[ProtoMember(3, IsRequired = false, Name="customerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int customerId
		{
			get { return this._customerId ?? default(int);}
			set { this._customerId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool customerIdSpecified
		{
			get { return this._customerId != null; }
			set { if (value == (this._customerId == null)) this._customerId = value ? this.customerId : (int?)null; }
		}
		private bool ShouldSerializecustomerId() { return this.customerIdSpecified; }
		private void ResetcustomerId() { this.customerIdSpecified = false; }

		/// <summary>
		/// Uses the same varint int layout as nextUpdateTime and reads 0 when absent. The class
		/// does no conversion or validation of the value.
		/// </summary>
		private int? _createTime;
		[ProtoMember(4, IsRequired = false, Name="createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int createTime
		{
			get { return this._createTime ?? default(int);}
			set { this._createTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool createTimeSpecified
		{
			get { return this._createTime != null; }
			set { if (value == (this._createTime == null)) this._createTime = value ? this.createTime : (int?)null; }
		}
		private bool ShouldSerializecreateTime() { return this.createTimeSpecified; }
		private void ResetcreateTime() { this.createTimeSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
