/*
 * Describes a seven-day goal set. SevenDayGoalData holds a start time and a list of
 * SevenDayQuestInfo entries, each with tid, progress and status. SevenDayQuestChangedLog carries
 * the same three fields for a single change. Scalars use nullable stores, so an absent field reads
 * as 0 but stays distinguishable through its Specified flag. The list is repeated field 2 and is
 * appended to as entries are decoded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="SevenDayGoalData")]
	public class SevenDayGoalData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Reads as 0 when absent and is stored exactly as given, with no unit conversion or range
		/// check.
		/// </summary>
		private int? _startTime;
		[ProtoMember(1, IsRequired = false, Name="startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int startTime
		{
			get { return this._startTime ?? default(int);}
			set { this._startTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool startTimeSpecified
		{
			get { return this._startTime != null; }
			set { if (value == (this._startTime == null)) this._startTime = value ? this.startTime : (int?)null; }
		}
		private bool ShouldSerializestartTime() { return this.startTimeSpecified; }
		private void ResetstartTime() { this.startTimeSpecified = false; }

		/// <summary>
		/// The list is readonly and never null. It has no setter, so callers and the deserializer
		/// both add to this same instance, and merging into an existing object appends to the
		/// entries already there.
		/// </summary>
		private readonly List<SevenDayQuestInfo> _questInfos = new List<SevenDayQuestInfo>();
		/// <summary>
		/// An empty list writes nothing. Each element is written as its own length-prefixed tag-2
		/// entry, in list order.
		/// </summary>
		[ProtoMember(2, Name="questInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SevenDayQuestInfo> questInfos
		{
			get { return this._questInfos; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="SevenDayQuestInfo")]
	public class SevenDayQuestInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No relation between tid, progress and status is enforced, and any int values are stored
		/// as sent.
		/// </summary>
		private int? _tid;
		[ProtoMember(1, IsRequired = false, Name="tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tid
		{
			get { return this._tid ?? default(int);}
			set { this._tid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool tidSpecified
		{
			get { return this._tid != null; }
			set { if (value == (this._tid == null)) this._tid = value ? this.tid : (int?)null; }
		}
		private bool ShouldSerializetid() { return this.tidSpecified; }
		private void Resettid() { this.tidSpecified = false; }

		private int? _progress;
		[ProtoMember(2, IsRequired = false, Name="progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int progress
		{
			get { return this._progress ?? default(int);}
			set { this._progress = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool progressSpecified
		{
			get { return this._progress != null; }
			// With _progress null, setting progressSpecified to true stores 0. With _progress 3,
			// setting it to false clears the store, and later reads of progress return 0.
			set { if (value == (this._progress == null)) this._progress = value ? this.progress : (int?)null; }
		}
		private bool ShouldSerializeprogress() { return this.progressSpecified; }
		private void Resetprogress() { this.progressSpecified = false; }

		private int? _status;
		[ProtoMember(3, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return this._status ?? default(int);}
			set { this._status = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool statusSpecified
		{
			get { return this._status != null; }
			set { if (value == (this._status == null)) this._status = value ? this.status : (int?)null; }
		}
		private bool ShouldSerializestatus() { return this.statusSpecified; }
		private void Resetstatus() { this.statusSpecified = false; }

		/// <summary>
		/// Unknown tags read into a quest entry are kept here and written back when the entry is
		/// re-serialized.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses the same tags and types as SevenDayQuestInfo (1 tid, 2 progress, 3 status), so the wire
	/// bytes of one decode unchanged as the other.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="SevenDayQuestChangedLog")]
	public class SevenDayQuestChangedLog : global::ProtoBuf.IExtensible
	{
		private int? _tid;
		[ProtoMember(1, IsRequired = false, Name="tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tid
		{
			get { return this._tid ?? default(int);}
			set { this._tid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool tidSpecified
		{
			get { return this._tid != null; }
			set { if (value == (this._tid == null)) this._tid = value ? this.tid : (int?)null; }
		}
		private bool ShouldSerializetid() { return this.tidSpecified; }
		private void Resettid() { this.tidSpecified = false; }

		private int? _progress;
		[ProtoMember(2, IsRequired = false, Name="progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int progress
		{
			get { return this._progress ?? default(int);}
			set { this._progress = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool progressSpecified
		{
			get { return this._progress != null; }
			set { if (value == (this._progress == null)) this._progress = value ? this.progress : (int?)null; }
		}
		private bool ShouldSerializeprogress() { return this.progressSpecified; }
		private void Resetprogress() { this.progressSpecified = false; }

		/// <summary>
		/// status is a plain int, not an enum, so decoding enforces no fixed set of values.
		/// </summary>
		private int? _status;
		[ProtoMember(3, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return this._status ?? default(int);}
			set { this._status = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool statusSpecified
		{
			get { return this._status != null; }
			set { if (value == (this._status == null)) this._status = value ? this.status : (int?)null; }
		}
		private bool ShouldSerializestatus() { return this.statusSpecified; }
		private void Resetstatus() { this.statusSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
