/*
 * Describes one record keyed by a string tid with count, status and giftStatus, serialized by
 * protobuf-net. The tid uses its own null as the presence marker. Each int keeps presence in an
 * int? backing field. Getters fall back to an empty string or 0, and ShouldSerialize methods keep
 * unset fields off the wire. Callers must therefore use the Specified flags to distinguish absent
 * from default.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="GameLevelInfo")]
	public class GameLevelInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null when field 1 was not received. The string is written length-prefixed.
		/// </summary>
		private string _tid;
		[ProtoMember(1, IsRequired = false, Name="tid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string tid
		{
			get { return this._tid ?? "";}
			set { this._tid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool tidSpecified
		{
			get { return this._tid != null; }
			// Turning presence on for an absent tid stores an empty string. Turning it off sets
			// the field back to null.
			set { if (value == (this._tid == null)) this._tid = value ? this.tid : (string)null; }
		}
		private bool ShouldSerializetid() { return this.tidSpecified; }
		private void Resettid() { this.tidSpecified = false; }

		private int? _count;
		[ProtoMember(2, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return this._count ?? default(int);}
			set { this._count = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool countSpecified
		{
			get { return this._count != null; }
			set { if (value == (this._count == null)) this._count = value ? this.count : (int?)null; }
		}
		private bool ShouldSerializecount() { return this.countSpecified; }
		private void Resetcount() { this.countSpecified = false; }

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
		/// Field 4 is separate from status at field 3. The two are set, read and omitted
		/// independently.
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
		/// <summary>
		/// Returns false while giftStatus is unset, so protobuf-net writes nothing for field 4.
		/// </summary>
		private bool ShouldSerializegiftStatus() { return this.giftStatusSpecified; }
		private void ResetgiftStatus() { this.giftStatusSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
