/*
 * Envelope for the story-finish exchange: field 1 holds a StoryFinishRequest and field 2 a
 * StoryFinishResponse, both nullable and omitted when null. Field numbers, not property names,
 * identify members on the wire, so renumbering breaks compatibility with any peer using this
 * contract.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="StoryFinishMessage")]
	public class StoryFinishMessage : global::ProtoBuf.IExtensible
	{
		private StoryFinishRequest _request;
		private StoryFinishResponse _response;
		[ProtoMember(1, IsRequired = false, Name="request", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[DefaultValue(null)]
		public StoryFinishRequest request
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
		public StoryFinishResponse response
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

		/// <summary>
		/// Lazily created store for incoming fields that this contract has no member for.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
	
}
