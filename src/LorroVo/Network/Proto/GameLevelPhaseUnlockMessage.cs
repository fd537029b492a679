/*
 * Wraps one phase-unlock exchange for protobuf: tag 1 holds a GameLevelPhaseUnlockRequest and tag
 * 2 a GameLevelPhaseUnlockResponse. Both are optional, so either may be null, and a null side is
 * left off the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="GameLevelPhaseUnlockMessage")]
	public class GameLevelPhaseUnlockMessage : global::ProtoBuf.IExtensible
	{
		private GameLevelPhaseUnlockRequest _request;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GameLevelPhaseUnlockRequest request
		{
			get { return this._request; }
			set { this._request = value; }
		}

		private GameLevelPhaseUnlockResponse _response;
		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GameLevelPhaseUnlockResponse response
		{
			get { return this._response; }
			set { this._response = value; }
		}

		/// <summary>
		/// Keeps entries with undeclared tags, created only when first needed, so they are written
		/// back out unchanged.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
