/*
 * Carries one optional KitchenToolInfo at tag 1. toolInfo stays null unless it is assigned or read
 * from the wire, and a null value is not written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ToolChangedLog")]
	public class ToolChangedLog : global::ProtoBuf.IExtensible
	{
		private KitchenToolInfo _toolInfo;
		[ProtoMember(1, IsRequired = false, Name="toolInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public KitchenToolInfo toolInfo
		{
			get { return this._toolInfo; }
			set { this._toolInfo = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
