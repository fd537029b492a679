/*
 * Defines two one-field protobuf log records: IllusChefExpChangedLog wraps a ChefLvInfo and
 * IllusBadgeChangedLog wraps a BadgeInfo, each at tag 1.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="IllusChefExpChangedLog")]
	public class IllusChefExpChangedLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null when tag 1 was absent; a null value is left off the wire, matching
		/// DefaultValue(null).
		/// </summary>
		private ChefLvInfo _chefLvInfo;
		[ProtoMember(1, IsRequired = false, Name="chefLvInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public ChefLvInfo chefLvInfo
		{
			get { return this._chefLvInfo; }
			set { this._chefLvInfo = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="IllusBadgeChangedLog")]
	public class IllusBadgeChangedLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null when tag 1 was absent, and omitted when written; the record holds nothing besides
		/// this payload and the unknown-tag extension data.
		/// </summary>
		private BadgeInfo _badgeInfo;
		[ProtoMember(1, IsRequired = false, Name="badgeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public BadgeInfo badgeInfo
		{
			get { return this._badgeInfo; }
			set { this._badgeInfo = value; }
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
