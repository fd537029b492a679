/*
 * Declares NgpData, a protobuf-net contract with four optional varint ints: status, packId, type
 * and nextUpdateTime (tags 1–4). Each is stored nullable, so presence is tracked. The getters
 * return 0 when a field is absent, and a field is written only when its Specified flag is true.
 * Unknown tags are kept in an extension object for round trips.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="NgpData")]
	public class NgpData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null when tag 1 was not received. status then reads 0, so statusSpecified is needed to
		/// tell that apart from a real 0.
		/// </summary>
		private int? _status;
		[ProtoMember(1, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Same scheme as status. packId reads 0 when absent and is written only once set.
		/// </summary>
		private int? _packId;
		[ProtoMember(2, IsRequired = false, Name="packId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int packId
		{
			get { return this._packId ?? default(int);}
			set { this._packId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool packIdSpecified
		{
			get { return this._packId != null; }
			set { if (value == (this._packId == null)) this._packId = value ? this.packId : (int?)null; }
		}
		private bool ShouldSerializepackId() { return this.packIdSpecified; }
		private void ResetpackId() { this.packIdSpecified = false; }

		private int? _type;
		[ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return this._type ?? default(int);}
			set { this._type = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool typeSpecified
		{
			get { return this._type != null; }
			set { if (value == (this._type == null)) this._type = value ? this.type : (int?)null; }
		}
		private bool ShouldSerializetype() { return this.typeSpecified; }
		private void Resettype() { this.typeSpecified = false; }

		/// <summary>
		/// Reads 0 when absent. Callers treating it as a time should check nextUpdateTimeSpecified
		/// first.
		/// </summary>
		private int? _nextUpdateTime;
		[ProtoMember(4, IsRequired = false, Name="nextUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			// Marking specified while null stores 0 explicitly, so tag 4 is written. Clearing the
			// flag resets the field to null.
			set { if (value == (this._nextUpdateTime == null)) this._nextUpdateTime = value ? this.nextUpdateTime : (int?)null; }
		}
		private bool ShouldSerializenextUpdateTime() { return this.nextUpdateTimeSpecified; }
		private void ResetnextUpdateTime() { this.nextUpdateTimeSpecified = false; }

		/// <summary>
		/// Created on first request with createIfMissing true, and holds tags outside 1–4.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
