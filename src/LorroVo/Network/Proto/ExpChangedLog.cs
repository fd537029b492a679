/*
 * Carries an experience value and a level as two optional ints for protobuf-net. Each is stored as
 * int? so absence survives a read and write cycle, while the getters report 0 for a missing field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="ExpChangedLog")]
	public class ExpChangedLog : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field 1. Null means exp was not sent; assigning any value, even 0, marks it present.
		/// </summary>
		private int? _exp;
		[ProtoMember(1, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int exp
		{
			get { return this._exp ?? default(int);}
			set { this._exp = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool expSpecified
		{
			get { return this._exp != null; }
			set { if (value == (this._exp == null)) this._exp = value ? this.exp : (int?)null; }
		}
		private bool ShouldSerializeexp() { return this.expSpecified; }
		private void Resetexp() { this.expSpecified = false; }

		/// <summary>
		/// Field 2, independent of exp. Either may arrive without the other.
		/// </summary>
		private int? _level;
		[ProtoMember(2, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
