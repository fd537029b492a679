/*
 * Declares three small protobuf-net messages that carry a level with experience, a tid with a chef
 * level, and a tid with progress and status. Every field is an optional int encoded as a plain
 * varint. Each int is held as int? so the object records whether a value was received. The
 * property reads 0 for an absent field, and ShouldSerialize returns false for it, so the
 * serializer omits it. The types share no state and need no call order. Each simply mirrors one
 * wire message, and its own extension object preserves fields it does not know.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ChefLvInfo")]
	public class ChefLvInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null while field 1 is absent. Writing level, even with 0, marks it present.
		/// </summary>
		private int? _level;
		[ProtoMember(1, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			// Absent and zero both read as 0 here. levelSpecified is the only way to tell them
			// apart.
			get { return this._level ?? default(int);}
			set { this._level = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelSpecified
		{
			get { return this._level != null; }
			// The flag can only switch presence: true on an absent level stores 0, and false
			// clears it to null.
			set { if (value == (this._level == null)) this._level = value ? this.level : (int?)null; }
		}
		/// <summary>
		/// protobuf-net consults this before writing field 1. An absent level costs no bytes.
		/// </summary>
		private bool ShouldSerializelevel() { return this.levelSpecified; }
		private void Resetlevel() { this.levelSpecified = false; }

		/// <summary>
		/// Same presence rules as _level, for field 2.
		/// </summary>
		private int? _exp;
		[ProtoMember(2, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			// TwosComplement writes a standard varint, so a small positive exp takes one or two
			// bytes. A negative value sign-extends to ten bytes.
			get { return this._exp ?? default(int);}
			set { this._exp = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool expSpecified
		{
			get { return this._exp != null; }
			set { if (value == (this._exp == null)) this._exp = value ? this.exp : (int?)null; }
		}
		private bool ShouldSerializeexp() { return this.expSpecified; }
		private void Resetexp() { this.expSpecified = false; }

		/// <summary>
		/// Holds fields from the wire that are not declared above, so a round trip keeps them.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="ChefGiftInfo")]
	public class ChefGiftInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means no tid was received. The getter then reports 0.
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

		/// <summary>
		/// chefLv is field 2, with the same presence tracking as tid.
		/// </summary>
		private int? _chefLv;
		[ProtoMember(2, IsRequired = false, Name="chefLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chefLv
		{
			get { return this._chefLv ?? default(int);}
			set { this._chefLv = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool chefLvSpecified
		{
			get { return this._chefLv != null; }
			set { if (value == (this._chefLv == null)) this._chefLv = value ? this.chefLv : (int?)null; }
		}
		private bool ShouldSerializechefLv() { return this.chefLvSpecified; }
		private void ResetchefLv() { this.chefLvSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="BadgeInfo")]
	public class BadgeInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1 of BadgeInfo. Field numbers are per message, so it does not clash with tid in
		/// ChefGiftInfo.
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

		/// <summary>
		/// Field 2. An unsent progress reads as 0 but stays absent on re-serialization unless
		/// assigned.
		/// </summary>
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
		/// Field 3, with the same rules. Absent and 0 are distinct only through statusSpecified.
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
			// Setting statusSpecified to true keeps a status already present. Only an absent
			// status is filled with 0.
			set { if (value == (this._status == null)) this._status = value ? this.status : (int?)null; }
		}
		private bool ShouldSerializestatus() { return this.statusSpecified; }
		private void Resetstatus() { this.statusSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
