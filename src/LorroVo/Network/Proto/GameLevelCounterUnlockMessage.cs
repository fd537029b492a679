/*
 * Wraps the game-level counter unlock exchange as one protobuf-net contract, with an optional
 * request at field 1 and an optional response at field 2. Either, both or neither may be set, and
 * a null member is left off the wire. Fields that arrive with no matching member are held in the
 * extension object, so they are written back out on a round trip.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="GameLevelCounterUnlockMessage")]
	public class GameLevelCounterUnlockMessage : global::ProtoBuf.IExtensible
	{
		private GameLevelCounterUnlockRequest _request;
		private GameLevelCounterUnlockResponse _response;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GameLevelCounterUnlockRequest request
		{
			get
			{
				return this._request;
			}
			set
			{
				this._request = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name="response", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public GameLevelCounterUnlockResponse response
		{
			get
			{
				return this._response;
			}
			set
			{
				this._response = value;
			}
		}

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
}
