/*
 * A protobuf-net message carrying two optional integers, chapterId and phaseId; each nullable
 * backing field records whether its value was set, so unset fields read as 0 and are left out when
 * serialized.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace LorroVo.Network.Proto
{
	[Serializable, ProtoContract(Name = @"GameLevelPhaseUnlockRequest")]
	public class GameLevelPhaseUnlockRequest : IExtensible
	{
		private int? _chapterId;
		private int? _phaseId;
		private IExtension extensionObject;
		public GameLevelPhaseUnlockRequest() { }

		[ProtoMember(1, IsRequired = false, Name = @"chapterId", DataFormat = DataFormat.TwosComplement)]
		public int chapterId
		{
			get { return _chapterId ?? 0; }
			set { _chapterId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool chapterIdSpecified
		{
			get { return _chapterId != null; }
			// Acts only when the flag changes: true on an unset field stores the getter's current
			// value 0, false on a set field clears it; otherwise the stored value stays.
			set { if (value == (_chapterId == null)) _chapterId = value ? chapterId : (int?)null; }
		}
		/// <summary>
		/// protobuf-net finds these by naming convention to decide whether to write the field and
		/// how to reset it.
		/// </summary>
		private bool ShouldSerializechapterId() { return chapterIdSpecified; }
		private void ResetchapterId() { chapterIdSpecified = false; }

		[ProtoMember(2, IsRequired = false, Name = @"phaseId", DataFormat = DataFormat.TwosComplement)]
		public int phaseId
		{
			get { return _phaseId ?? 0; }
			set { _phaseId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool phaseIdSpecified
		{
			get { return _phaseId != null; }
			set { if (value == (_phaseId == null)) _phaseId = value ? phaseId : (int?)null; }
		}
		private bool ShouldSerializephaseId() { return phaseIdSpecified; }
		private void ResetphaseId() { phaseIdSpecified = false; }
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
