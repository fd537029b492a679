/*
 * Defines a protobuf-net message with two optional nested messages, chefLvInfo and chefGiftInfo,
 * plus repeated BadgeInfo, CustomerInfo and integer entries. The nested references stay null when
 * absent, while the lists exist from construction and start empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable, ProtoContract(Name = "IllusData")]
	public class IllusData : IExtensible
	{
		private ChefLvInfo _chefLvInfo;
		private ChefGiftInfo _chefGiftInfo;
		private IExtension extensionObject;

		private readonly List<BadgeInfo> _badgeInfos = new List<BadgeInfo>();

		/// <summary>
		/// Each CustomerInfo element is written as a length-delimited nested message under field 4.
		/// </summary>
		private readonly List<CustomerInfo> _customerInfos = new List<CustomerInfo>();

		private readonly List<int> _foodInfos = new List<int>();

		/// <summary>
		/// Null marks the nested message as absent, and protobuf-net skips writing field 1 while it
		/// is null.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name = "chefLvInfo", DataFormat = DataFormat.Default)]
		public ChefLvInfo chefLvInfo
		{
			get
			{
				return this._chefLvInfo;
			}
			set
			{
				this._chefLvInfo = value;
			}
		}

		[DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name = "chefGiftInfo", DataFormat = DataFormat.Default)]
		public ChefGiftInfo chefGiftInfo
		{
			get
			{
				return this._chefGiftInfo;
			}
			set
			{
				this._chefGiftInfo = value;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.Default, Name = "badgeInfos")]
		public List<BadgeInfo> badgeInfos
		{
			get
			{
				return this._badgeInfos;
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.Default, Name = "customerInfos")]
		public List<CustomerInfo> customerInfos
		{
			get
			{
				return this._customerInfos;
			}
		}

		/// <summary>
		/// TwosComplement writes each integer as a plain varint, so a negative value takes ten
		/// bytes on the wire.
		/// </summary>
		[ProtoMember(5, DataFormat = DataFormat.TwosComplement, Name = "foodInfos")]
		public List<int> foodInfos
		{
			get
			{
				return this._foodInfos;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			extensionObject = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			IExtension result = extensionObject;
			return result;
		}
	}
}
