/*
 * Pairs a request naming one chapter id with a reply carrying an error code and a chapter id,
 * serialized by protobuf-net. The layout mirrors the chapter-select pair: nullable backing fields
 * record presence, getters substitute defaults, and ShouldSerialize methods keep absent fields off
 * the wire. Callers that must tell a real 0 from a missing value read the Specified flags, not the
 * int properties.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ChapterUnlockRequest")]
	public class ChapterUnlockRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Stays null until something assigns chapterId or the serializer reads field 1.
		/// </summary>
		private int? _chapterId;
		[ProtoMember(1, IsRequired = false, Name="chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chapterId
		{
			// Returns 0 when the id is absent. Check chapterIdSpecified before treating 0 as a
			// real chapter.
			get { return this._chapterId ?? default(int);}
			set { this._chapterId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool chapterIdSpecified
		{
			get { return this._chapterId != null; }
			// Turning the flag on for an absent id stores 0. Turning it off drops the stored id.
			set { if (value == (this._chapterId == null)) this._chapterId = value ? this.chapterId : (int?)null; }
		}
		/// <summary>
		/// Returning false here stops protobuf-net from writing field 1 at all.
		/// </summary>
		private bool ShouldSerializechapterId() { return this.chapterIdSpecified; }
		private void ResetchapterId() { this.chapterIdSpecified = false; }

		private IExtension extensionObject;
		/// <summary>
		/// Unknown fields are kept here so that reading and rewriting a message does not lose them.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="ChapterUnlockResponse")]
	public class ChapterUnlockResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// A missing errorCode reads as ERROR_FAIL, so unset replies look like failures.
			get { return this._errorCode ?? ErrorCode.ERROR_FAIL;}
			set { this._errorCode = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool errorCodeSpecified
		{
			get { return this._errorCode != null; }
			set { if (value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (ErrorCode?)null; }
		}
		private bool ShouldSerializeerrorCode() { return this.errorCodeSpecified; }
		private void ReseterrorCode() { this.errorCodeSpecified = false; }

		private int? _chapterId;
		/// <summary>
		/// Field number 2 must stay in step with the peer's definition. Only the number, not the
		/// name, travels on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int chapterId
		{
			get { return this._chapterId ?? default(int);}
			set { this._chapterId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool chapterIdSpecified
		{
			get { return this._chapterId != null; }
			set { if (value == (this._chapterId == null)) this._chapterId = value ? this.chapterId : (int?)null; }
		}
		private bool ShouldSerializechapterId() { return this.chapterIdSpecified; }
		private void ResetchapterId() { this.chapterIdSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
