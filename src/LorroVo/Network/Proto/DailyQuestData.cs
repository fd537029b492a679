/*
 * Describes quest data for protobuf-net as a tree. DailyQuestData holds a repeated list of slots.
 * Each DailyQuestSlotInfo carries a slot id, status, cooldown and an optional nested
 * DailyQuestInfo. That info in turn may hold a QuestCondition and an ItemInfo reward. Scalar
 * fields use nullable backing fields with Specified flags, so missing values read as 0 but are not
 * re-sent. Nested messages instead use plain references where null means absent. Callers must
 * therefore null-check questInfo, condition and reward before reading through them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="DailyQuestData")]
	public class DailyQuestData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Created once with the object and never replaced, so slotInfos is never null. An empty
		/// list writes nothing.
		/// </summary>
		private readonly List<DailyQuestSlotInfo> _slotInfos = new List<DailyQuestSlotInfo>();
		/// <summary>
		/// A repeated field of nested messages, each written as its own length-delimited record
		/// under field 1. Reading more slots into an existing object appends to this list.
		/// </summary>
		[ProtoMember(1, Name="slotInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<DailyQuestSlotInfo> slotInfos
		{
			// Getter only: protobuf-net fills the list in place, and callers add or clear entries
			// rather than assigning a new list.
			get { return this._slotInfos; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="DailyQuestSlotInfo")]
	public class DailyQuestSlotInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until slot id is set or read. The getter maps absence to 0.
		/// </summary>
		private int? _slotId;
		[ProtoMember(1, IsRequired = false, Name="slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId
		{
			get { return this._slotId ?? default(int);}
			set { this._slotId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool slotIdSpecified
		{
			get { return this._slotId != null; }
			// Only flips presence. Turning it on for an absent slot id stores 0.
			set { if (value == (this._slotId == null)) this._slotId = value ? this.slotId : (int?)null; }
		}
		private bool ShouldSerializeslotId() { return this.slotIdSpecified; }
		private void ResetslotId() { this.slotIdSpecified = false; }

		private int? _status;
		[ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Field 3, read as 0 when missing. The unit of the value is not defined here.
		/// </summary>
		private int? _cooldown;
		[ProtoMember(3, IsRequired = false, Name="cooldown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cooldown
		{
			get { return this._cooldown ?? default(int);}
			set { this._cooldown = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool cooldownSpecified
		{
			get { return this._cooldown != null; }
			set { if (value == (this._cooldown == null)) this._cooldown = value ? this.cooldown : (int?)null; }
		}
		private bool ShouldSerializecooldown() { return this.cooldownSpecified; }
		private void Resetcooldown() { this.cooldownSpecified = false; }

		/// <summary>
		/// A plain reference, with no Specified flag. Null means field 4 is absent, and the
		/// DefaultValue(null) attribute marks null as the default.
		/// </summary>
		private DailyQuestInfo _questInfo;
		[ProtoMember(4, IsRequired = false, Name="questInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public DailyQuestInfo questInfo
		{
			// May return null when no quest info was received.
			get { return this._questInfo; }
			set { this._questInfo = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="DailyQuestInfo")]
	public class DailyQuestInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1 of DailyQuestInfo. It follows the same int? presence pattern as the slot fields.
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

		private int? _status;
		[ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		private int? _progress;
		[ProtoMember(3, IsRequired = false, Name="progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Nested message at field 4. It stays null unless the sender included it.
		/// </summary>
		private QuestCondition _condition;
		[ProtoMember(4, IsRequired = false, Name="condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public QuestCondition condition
		{
			get { return this._condition; }
			set { this._condition = value; }
		}

		/// <summary>
		/// Nested ItemInfo at field 5. Null when no reward was sent, so dereference only after a
		/// check.
		/// </summary>
		private ItemInfo _reward;
		[ProtoMember(5, IsRequired = false, Name="reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ItemInfo reward
		{
			get { return this._reward; }
			set { this._reward = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="QuestCondition")]
	public class QuestCondition : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The only declared field of QuestCondition. Any other condition fields sent by a peer
		/// land in the extension object.
		/// </summary>
		private int? _param1;
		[ProtoMember(1, IsRequired = false, Name="param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int param1
		{
			get { return this._param1 ?? default(int);}
			set { this._param1 = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool param1Specified
		{
			get { return this._param1 != null; }
			// Setting true on an absent param1 stores 0. Setting false clears it.
			set { if (value == (this._param1 == null)) this._param1 = value ? this.param1 : (int?)null; }
		}
		private bool ShouldSerializeparam1() { return this.param1Specified; }
		private void Resetparam1() { this.param1Specified = false; }

		/// <summary>
		/// Unknown fields are kept here and written again on re-serialization.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
