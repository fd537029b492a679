/*
 * Holds one string key and one string value at tags 1 and 2, each optional, with null marking a
 * field that was never set or sent.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="KV")]
	public class KV : global::ProtoBuf.IExtensible
	{
		private string _key;
		[ProtoMember(1, IsRequired = false, Name="key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string key
		{
			// Returns an empty string when unset, so an empty key and a missing key look alike
			// here; keySpecified separates them.
			get { return this._key ?? "";}
			set { this._key = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool keySpecified
		{
			get { return this._key != null; }
			set { if (value == (this._key == null)) this._key = value ? this.key : (string)null; }
		}
		private bool ShouldSerializekey() { return this.keySpecified; }
		private void Resetkey() { this.keySpecified = false; }

		private string _value;
		[ProtoMember(2, IsRequired = false, Name="value", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string value
		{
			get { return this._value ?? "";}
			set { this._value = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool valueSpecified
		{
			get { return this._value != null; }
			// Inside this setter value is the bool argument, so the property has to be reached as
			// this.value; true on an unset field stores the empty string.
			set { if (value == (this._value == null)) this._value = value ? this.value : (string)null; }
		}
		private bool ShouldSerializevalue() { return this.valueSpecified; }
		private void Resetvalue() { this.valueSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
