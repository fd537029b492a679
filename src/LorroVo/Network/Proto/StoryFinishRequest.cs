/*
 * Carries three optional values for a story-finish request: a story id, a skip flag and a stay
 * time in seconds. Each keeps a nullable backing field, so an unset value is told apart from one
 * set to 0 or false. The Specified properties and the ShouldSerialize/Reset pairs expose that
 * presence to protobuf-net and XmlSerializer, which then leave unset values out.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="StoryFinishRequest")]
	public class StoryFinishRequest : global::ProtoBuf.IExtensible
	{
		private int? _storyId;
		[ProtoMember(1, IsRequired = false, Name="storyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int storyId
		{
			// Reads 0 when unset; check storyIdSpecified to tell that apart from an explicit 0.
			// TwosComplement writes a plain varint, so a negative id takes ten bytes.
			get { return this._storyId ?? default(int);}
			set { this._storyId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool storyIdSpecified
		{
			get { return this._storyId != null; }
			// Acts only when presence changes. Setting true on an unset field stores the current
			// getter value, so storyIdSpecified = true on a fresh object sends storyId 0. Setting
			// false clears the field, and setting the state it already has does nothing.
			set { if (value == (this._storyId == null)) this._storyId = value ? this.storyId : (int?)null; }
		}
		private bool ShouldSerializestoryId() { return this.storyIdSpecified; }
		private void ResetstoryId() { this.storyIdSpecified = false; }

		private bool? _skip;
		[ProtoMember(2, IsRequired = false, Name="skip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool skip
		{
			get { return this._skip ?? default(bool);}
			set { this._skip = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool skipSpecified
		{
			get { return this._skip != null; }
			set { if (value == (this._skip == null)) this._skip = value ? this.skip : (bool?)null; }
		}
		private bool ShouldSerializeskip() { return this.skipSpecified; }
		private void Resetskip() { this.skipSpecified = false; }

		private int? _staySeconds;
		[ProtoMember(3, IsRequired = false, Name="staySeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int staySeconds
		{
			get { return this._staySeconds ?? default(int);}
			set { this._staySeconds = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool staySecondsSpecified
		{
			get { return this._staySeconds != null; }
			set { if (value == (this._staySeconds == null)) this._staySeconds = value ? this.staySeconds : (int?)null; }
		}
		private bool ShouldSerializestaySeconds() { return this.staySecondsSpecified; }
		private void ResetstaySeconds() { this.staySecondsSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
}
