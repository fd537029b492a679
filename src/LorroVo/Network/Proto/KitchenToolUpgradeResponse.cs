/*
 * Carries the result of a kitchen tool upgrade: an error code at tag 1, then a tool id and a level
 * at tags 2 and 3. Each has a nullable backing field, so unset values are not written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="KitchenToolUpgradeResponse")]
	public class KitchenToolUpgradeResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// Falls back to ERROR_FAIL, so a response lacking tag 1 reads as a failure;
			// errorCodeSpecified shows whether a code was sent.
			get { return this._errorCode ?? ErrorCode.ERROR_FAIL;}
			set { this._errorCode = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool errorCodeSpecified
		{
			get { return this._errorCode != null; }
			// True on an unset code stores ERROR_FAIL, which is then written as tag 1.
			set { if (value == (this._errorCode == null)) this._errorCode = value ? this.errorCode : (ErrorCode?)null; }
		}
		private bool ShouldSerializeerrorCode() { return this.errorCodeSpecified; }
		private void ReseterrorCode() { this.errorCodeSpecified = false; }

		private int? _toolId;
		[ProtoMember(2, IsRequired = false, Name="toolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int toolId
		{
			get { return this._toolId ?? default(int);}
			// Reads as 0 when tag 2 is absent, which matches a 0 that was sent; check
			// toolIdSpecified to separate them.
			set { this._toolId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool toolIdSpecified
		{
			get { return this._toolId != null; }
			set { if (value == (this._toolId == null)) this._toolId = value ? this.toolId : (int?)null; }
		}
		private bool ShouldSerializetoolId() { return this.toolIdSpecified; }
		private void ResettoolId() { this.toolIdSpecified = false; }

		private int? _level;
		/// <summary>
		/// Tag 3 here, while KitchenToolInfo keeps level at tag 2, so the two types are not
		/// byte-compatible.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return this._level ?? default(int);}
			set { this._level = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool levelSpecified
		{
			get { return this._level != null; }
			set { if (value == (this._level == null)) this._level = value ? this.level : (int?)null; }
		}
		private bool ShouldSerializelevel() { return this.levelSpecified; }
		private void Resetlevel() { this.levelSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
