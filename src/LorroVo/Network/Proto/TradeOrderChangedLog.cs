/*
 * Carries a repeated list of ItemInfo at tag 1. The list is created once and never replaced, so
 * itemInfos is never null, and decoded entries are added to it in wire order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="TradeOrderChangedLog")]
	public class TradeOrderChangedLog : global::ProtoBuf.IExtensible
	{
		private readonly List<ItemInfo> _itemInfos = new List<ItemInfo>();
		[ProtoMember(1, Name="itemInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemInfo> itemInfos
		{
			get { return this._itemInfos; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
