/*
 * Reply to a story-finish request, with an error code at field 1 and the story id at field 2. Both
 * are optional and held in nullable backing fields, so unset ones are not serialized. The
 * Specified, ShouldSerialize and Reset members follow the same presence pattern as the request.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="StoryFinishResponse")]
	public class StoryFinishResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// An absent error code reads as ERROR_FAIL rather than default(ErrorCode), so a reply
			// with no code looks like a failure. Use errorCodeSpecified to see whether a code was
			// actually sent.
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

		private int? _storyId;
		[ProtoMember(2, IsRequired = false, Name="storyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int storyId
		{
			get { return this._storyId ?? default(int);}
			set { this._storyId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool storyIdSpecified
		{
			get { return this._storyId != null; }
			set { if (value == (this._storyId == null)) this._storyId = value ? this.storyId : (int?)null; }
		}
		private bool ShouldSerializestoryId() { return this.storyIdSpecified; }
		private void ResetstoryId() { this.storyIdSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
}
