/*
 * Defines a protobuf-net message with three repeated fields: GuideInfo entries, integers and
 * StoryInfo entries. Each list is created with the object and has no setter, so callers and the
 * deserializer add to the same instance instead of replacing it.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace LorroVo.Network.Proto
{
	[Serializable, ProtoContract(Name = "GuideData")]
	public class GuideData : IExtensible
	{
		private IExtension extensionObject;

		private readonly List<GuideInfo> _guideInfos = new List<GuideInfo>();

		private readonly List<int> _taskList = new List<int>();

		private readonly List<StoryInfo> _storyList = new List<StoryInfo>();

		[ProtoMember(1, DataFormat = DataFormat.Default, Name = "guideInfos")]
		public List<GuideInfo> guideInfos
		{
			get
			{
				return this._guideInfos;
			}
		}

		[ProtoMember(2, DataFormat = DataFormat.TwosComplement, Name = "taskList")]
		public List<int> taskList
		{
			get
			{
				return this._taskList;
			}
		}

		[ProtoMember(3, DataFormat = DataFormat.Default, Name = "storyList")]
		public List<StoryInfo> storyList
		{
			get
			{
				return this._storyList;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Creates the extension store only when createIfMissing is true; it keeps fields the
			// contract does not declare.
			extensionObject = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			IExtension result = extensionObject;
			return result;
		}
	}
}
