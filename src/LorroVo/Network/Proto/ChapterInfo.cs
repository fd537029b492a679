/*
 * ChapterInfo message contract: an optional tid plus four repeated int lists of unlocked phases,
 * sides, customers and counters. Absent lists read as empty, never null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ChapterInfo")]
	public class ChapterInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Nullable like the other optional ints: reads 0 when unset, serialized only when set.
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
		/// The list is read-only and created empty, so protobuf-net fills it by adding elements.
		/// Callers change contents rather than replace the list. Without IsPacked, each element is
		/// written as its own field-2 entry.
		/// </summary>
		private readonly List<int> _unlockedPhase = new List<int>();
		[ProtoMember(2, Name="unlockedPhase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> unlockedPhase
		{
			get { return this._unlockedPhase; }
		}

		private readonly List<int> _unlockedSide = new List<int>();
		[ProtoMember(3, Name="unlockedSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> unlockedSide
		{
			get { return this._unlockedSide; }
		}

		private readonly List<int> _unlockedCustomer = new List<int>();
		[ProtoMember(4, Name="unlockedCustomer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> unlockedCustomer
		{
			get { return this._unlockedCustomer; }
		}

		private readonly List<int> _unlockedCounter = new List<int>();
		[ProtoMember(5, Name="unlockedCounter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> unlockedCounter
		{
			get { return this._unlockedCounter; }
		}

		/// <summary>
		/// Keeps unknown wire fields so they survive reserialization.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
