/*
 * Defines ItemChangedLog and StatItemChangedLog, two protobuf records with identical layout: one
 * optional ItemInfo at tag 1 plus storage for unknown tags.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ItemChangedLog")]
	public class ItemChangedLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null when tag 1 is absent; a null value is not written.
		/// </summary>
		private ItemInfo _itemInfo;
		[ProtoMember(1, IsRequired = false, Name="itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ItemInfo itemInfo
		{
			get { return this._itemInfo; }
			set { this._itemInfo = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="StatItemChangedLog")]
	public class StatItemChangedLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Bytes of either record decode as the other, since both hold only an ItemInfo at tag 1;
		/// only the declared type says which one was meant.
		/// </summary>
		private ItemInfo _itemInfo;
		[ProtoMember(1, IsRequired = false, Name="itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ItemInfo itemInfo
		{
			get { return this._itemInfo; }
			set { this._itemInfo = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
