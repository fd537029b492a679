/*
 * Describes one shop's state for protobuf-net. ShopInfo holds tid and level scalars, an optional
 * ProfitInfo, and repeated lists of BuildingInfo entries, skin ids and OrderInfo entries.
 * ProfitInfo and BuildingInfo are small nested messages built on the same nullable-store pattern,
 * so every scalar can be absent and then reads as 0. The lists are readonly and filled in place by
 * the deserializer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ShopInfo")]
	public class ShopInfo : global::ProtoBuf.IExtensible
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

		private int? _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return this._level ?? default(int);}
			set { this._level = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelSpecified
		{
			get { return this._level != null; }
			set { if (value == (this._level == null)) this._level = value ? this.level : (int?)null; }
		}
		private bool ShouldSerializelevel() { return this.levelSpecified; }
		private void Resetlevel() { this.levelSpecified = false; }

		/// <summary>
		/// This member is a nested message rather than a scalar. A null value omits tag 3 entirely,
		/// and since there is no Specified flag for it, reading takeProfitTime needs a null check
		/// on profitInfo first.
		/// </summary>
		private ProfitInfo _profitInfo;
		[ProtoMember(3, IsRequired = false, Name="profitInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ProfitInfo profitInfo
		{
			get { return this._profitInfo; }
			set { this._profitInfo = value; }
		}

		/// <summary>
		/// The list is never null and has no setter. Change its contents with Clear and Add,
		/// because the instance itself cannot be swapped.
		/// </summary>
		private readonly List<BuildingInfo> _buildings = new List<BuildingInfo>();
		[ProtoMember(4, Name="buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BuildingInfo> buildings
		{
			get { return this._buildings; }
		}

		/// <summary>
		/// These are repeated ints without IsPacked, so each skin id is written as its own tag-5
		/// varint. Duplicates are kept in order, and nothing checks them against the buildings'
		/// skinId values.
		/// </summary>
		private readonly List<int> _skinList = new List<int>();
		[ProtoMember(5, Name="skinList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> skinList
		{
			get { return this._skinList; }
		}

		/// <summary>
		/// Entries are written in list order as length-prefixed tag-6 messages, and an empty list
		/// writes no tag 6 at all.
		/// </summary>
		private readonly List<OrderInfo> _orderList = new List<OrderInfo>();
		[ProtoMember(6, Name="orderList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<OrderInfo> orderList
		{
			get { return this._orderList; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="ProfitInfo")]
	public class ProfitInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both an absent value and 0 read as 0 from takeProfitTime, and only
		/// takeProfitTimeSpecified separates them.
		/// </summary>
		private int? _takeProfitTime;
		[ProtoMember(1, IsRequired = false, Name="takeProfitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int takeProfitTime
		{
			get { return this._takeProfitTime ?? default(int);}
			set { this._takeProfitTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool takeProfitTimeSpecified
		{
			get { return this._takeProfitTime != null; }
			set { if (value == (this._takeProfitTime == null)) this._takeProfitTime = value ? this.takeProfitTime : (int?)null; }
		}
		private bool ShouldSerializetakeProfitTime() { return this.takeProfitTimeSpecified; }
		private void ResettakeProfitTime() { this.takeProfitTimeSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="BuildingInfo")]
	public class BuildingInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// BuildingInfo uses tag 1 for tid and tag 2 for skinId inside its own nested bytes, so
		/// these do not clash with ShopInfo's tags 1 and 2.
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
		/// skinId reads as 0 when absent, so test skinIdSpecified rather than comparing with 0 to
		/// learn whether a skin was sent.
		/// </summary>
		private int? _skinId;
		[ProtoMember(2, IsRequired = false, Name="skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skinId
		{
			get { return this._skinId ?? default(int);}
			set { this._skinId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool skinIdSpecified
		{
			get { return this._skinId != null; }
			set { if (value == (this._skinId == null)) this._skinId = value ? this.skinId : (int?)null; }
		}
		private bool ShouldSerializeskinId() { return this.skinIdSpecified; }
		private void ResetskinId() { this.skinIdSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
