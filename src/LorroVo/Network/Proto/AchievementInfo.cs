/*
 * Two protobuf-net message contracts with the same layout: tid, progress and status as optional
 * int fields 1 to 3, written as two's-complement varints. Each value is held as a nullable. The
 * getter returns 0 when unset, *Specified tells whether it was set, and the ShouldSerialize and
 * Reset hooks let protobuf-net write only set fields.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="AchievementInfo")]
	public class AchievementInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means absent from the message. Setting tid to 0 still marks it present, so it is
		/// serialized.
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
			// Setting true on an unset field stores the getter's 0; setting false clears it; any
			// other assignment is a no-op. Trace: with _tid null, tidSpecified = true gives true
			// == true, so _tid becomes 0.
			set { if (value == (this._tid == null)) this._tid = value ? this.tid : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds ShouldSerializeX and ResetX by name to decide whether to write or
		/// reset field X.
		/// </summary>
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
		/// Keeps fields read from the wire that this contract does not know, so they survive
		/// reserialization.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="AchievementChangedLog")]
	public class AchievementChangedLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same field numbers and rules as AchievementInfo, under its own contract name.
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
			set { if (value == (this._progress == null)) this._progress = value ? this.progress : (int?)null; }
		}
		private bool ShouldSerializeprogress() { return this.progressSpecified; }
		private void Resetprogress() { this.progressSpecified = false; }

		/// <summary>
		/// Like the other fields: reads 0 when unset and is serialized only when set.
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

		/// <summary>
		/// Unknown wire fields are kept here, as in AchievementInfo.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
