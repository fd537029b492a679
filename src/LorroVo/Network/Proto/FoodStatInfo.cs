/*
 * Declares four count records for protobuf-net. FoodStatInfo and CustomerStatInfo pair a tid with
 * a count, ComboStatInfo pairs a cid with a count, and OrderStatInfo holds an order id, a customer
 * id and a count. Every field is an optional varint int held in a nullable backing field. An
 * absent field reads as 0 and is left off the wire by its ShouldSerialize method, so a sender can
 * omit fields it has no value for. The types are independent and share no state, and each keeps
 * unknown wire fields in its own extension object.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="FoodStatInfo")]
	public class FoodStatInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until tid is assigned or read from field 1.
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
			// Only changes presence. Turning it on for an absent tid stores 0, and turning it off
			// clears it.
			set { if (value == (this._tid == null)) this._tid = value ? this.tid : (int?)null; }
		}
		private bool ShouldSerializetid() { return this.tidSpecified; }
		private void Resettid() { this.tidSpecified = false; }

		/// <summary>
		/// Field 2. A count of 0 that was assigned is written, while an absent count is not.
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
		/// <summary>
		/// Lets protobuf-net skip field 2 when count was never set.
		/// </summary>
		private bool ShouldSerializecount() { return this.countSpecified; }
		private void Resetcount() { this.countSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="CustomerStatInfo")]
	public class CustomerStatInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1 of CustomerStatInfo. It uses the same rules as FoodStatInfo.tid in a separate
		/// message.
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

	[Serializable]
	[ProtoContract(Name="ComboStatInfo")]
	public class ComboStatInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1 of ComboStatInfo, named cid. It behaves like the tid fields.
		/// </summary>
		private int? _cid;
		[ProtoMember(1, IsRequired = false, Name="cid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cid
		{
			get { return this._cid ?? default(int);}
			set { this._cid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool cidSpecified
		{
			get { return this._cid != null; }
			// Setting true keeps an existing cid. Only an absent one is filled with 0.
			set { if (value == (this._cid == null)) this._cid = value ? this.cid : (int?)null; }
		}
		private bool ShouldSerializecid() { return this.cidSpecified; }
		private void Resetcid() { this.cidSpecified = false; }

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

	[Serializable]
	[ProtoContract(Name="OrderStatInfo")]
	public class OrderStatInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1. It stays null while no order id is known.
		/// </summary>
		private int? _orderId;
		[ProtoMember(1, IsRequired = false, Name="orderId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int orderId
		{
			get { return this._orderId ?? default(int);}
			set { this._orderId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool orderIdSpecified
		{
			get { return this._orderId != null; }
			// The flag only toggles presence. An explicit orderId of 0 still counts as present.
			set { if (value == (this._orderId == null)) this._orderId = value ? this.orderId : (int?)null; }
		}
		private bool ShouldSerializeorderId() { return this.orderIdSpecified; }
		private void ResetorderId() { this.orderIdSpecified = false; }

		/// <summary>
		/// Field 2. It is independent of orderId, so either can be sent alone.
		/// </summary>
		private int? _customerId;
		[ProtoMember(2, IsRequired = false, Name="customerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Field 3, the third optional int. It reads as 0 when absent.
		/// </summary>
		private int? _count;
		[ProtoMember(3, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		/// <summary>
		/// Keeps wire fields OrderStatInfo does not declare, so they are not lost on
		/// re-serialization.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
