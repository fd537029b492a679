/*
 * Defines the ribbon-cutting request and response for kitchen tools: the request sends a list of
 * ints and an optional int type, and the response returns an error code followed by the same list
 * and type. The lists are never null and are written as repeated fields. Type uses a nullable
 * backing field, so an unset value stays off the wire.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="KitchenToolCutRibbonRequest")]
	public class KitchenToolCutRibbonRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and created up front, so it is never null; callers Add to it, deserialising
		/// appends to it, and an empty list writes nothing.
		/// </summary>
		private readonly List<int> _toolList = new List<int>();
		/// <summary>
		/// Each entry goes out as a plain varint under tag 1, so a negative entry takes ten bytes.
		/// </summary>
		[ProtoMember(1, Name="toolList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> toolList
		{
			get { return this._toolList; }
		}

		private int? _type;
		[ProtoMember(2, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return this._type ?? default(int);}
			set { this._type = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool typeSpecified
		{
			get { return this._type != null; }
			set { if (value == (this._type == null)) this._type = value ? this.type : (int?)null; }
		}
		private bool ShouldSerializetype() { return this.typeSpecified; }
		private void Resettype() { this.typeSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="KitchenToolCutRibbonResponse")]
	public class KitchenToolCutRibbonResponse : global::ProtoBuf.IExtensible
	{
		private ErrorCode? _errorCode;
		[ProtoMember(1, IsRequired = false, Name="errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ErrorCode errorCode
		{
			// An absent code reads as ERROR_FAIL, so a response missing tag 1 counts as a failure.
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

		private readonly List<int> _toolList = new List<int>();
		[ProtoMember(2, Name="toolList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> toolList
		{
			get { return this._toolList; }
		}

		private int? _type;
		/// <summary>
		/// Tag 3 here against tag 2 in the request, since errorCode takes tag 1 in the response.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return this._type ?? default(int);}
			set { this._type = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool typeSpecified
		{
			get { return this._type != null; }
			set { if (value == (this._type == null)) this._type = value ? this.type : (int?)null; }
		}
		private bool ShouldSerializetype() { return this.typeSpecified; }
		private void Resettype() { this.typeSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
