/*
 * Declares two protobuf-net contracts with the same layout: an optional int tid in tag 1 and an
 * optional int count in tag 2, both varint-encoded. Since the tags and formats match, the encoded
 * bytes of one type decode into the other. The distinct contract names are the only difference.
 * Presence works as elsewhere: nullable fields, getters returning 0 when absent, and Specified
 * flags that decide what gets written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="MallRechargeInfo")]
	public class MallRechargeInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until decoded or assigned. tid reads 0 when absent.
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
		/// count reads 0 when absent. Only countSpecified separates an absent count from a sent 0.
		/// </summary>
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

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Field-for-field identical to MallRechargeInfo. Any change to tags or formats here should be
	/// weighed against that type, because their wire bytes are currently interchangeable.
	/// </summary>
	[Serializable]
	[ProtoContract(Name="MallRechargeInfoChangedLog")]
	public class MallRechargeInfoChangedLog : global::ProtoBuf.IExtensible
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
			// Acts only on a change of state. Marking specified on a null count stores 0, and
			// unmarking drops it back to null.
			set { if (value == (this._count == null)) this._count = value ? this.count : (int?)null; }
		}
		private bool ShouldSerializecount() { return this.countSpecified; }
		private void Resetcount() { this.countSpecified = false; }

		private IExtension extensionObject;
		/// <summary>
		/// Keeps unknown tags so a decoded log entry re-encodes without loss.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
