/*
 * Holds a player's basic profile as a protobuf-net contract with seven optional scalar fields at
 * tags 1 to 7. Each field pairs a nullable backing store with a plain property, a Specified flag
 * and ShouldSerialize/Reset methods, so "never set" stays distinct from "set to zero or empty". A
 * field is written only while its store is non-null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="PlayerBaseInfo")]
	public class PlayerBaseInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means uid was not sent, and the getter then reports 0, so read uidSpecified to tell
		/// an absent uid from a real 0.
		/// </summary>
		private long? _uid;
		/// <summary>
		/// TwosComplement writes a plain varint, so a negative value costs ten bytes. The tag
		/// number identifies the field on the wire, so changing it makes existing data decode into
		/// the wrong member.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long uid
		{
			get { return this._uid ?? default(long);}
			set { this._uid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool uidSpecified
		{
			get { return this._uid != null; }
			// This setter acts only when the flag would change. With _uid null, setting true
			// stores the getter's result, so uid becomes present as 0. With _uid 5, setting true
			// does nothing and setting false clears the store to null.
			set { if (value == (this._uid == null)) this._uid = value ? this.uid : (long?)null; }
		}
		/// <summary>
		/// The serializer finds this method by name and skips uid when it returns false. Resetuid
		/// clears uid back to absent.
		/// </summary>
		private bool ShouldSerializeuid() { return this.uidSpecified; }
		private void Resetuid() { this.uidSpecified = false; }

		/// <summary>
		/// Absent and empty are different states. The getter turns null into "", while
		/// accountSpecified stays false until a string is assigned, even "".
		/// </summary>
		private string _account;
		[ProtoMember(2, IsRequired = false, Name="account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string account
		{
			get { return this._account ?? "";}
			// Assigning null here is accepted and makes the field absent again, the same as
			// setting accountSpecified to false.
			set { this._account = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool accountSpecified
		{
			get { return this._account != null; }
			set { if (value == (this._account == null)) this._account = value ? this.account : (string)null; }
		}
		private bool ShouldSerializeaccount() { return this.accountSpecified; }
		private void Resetaccount() { this.accountSpecified = false; }

		private string _name;
		[ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return this._name ?? "";}
			set { this._name = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool nameSpecified
		{
			get { return this._name != null; }
			set { if (value == (this._name == null)) this._name = value ? this.name : (string)null; }
		}
		private bool ShouldSerializename() { return this.nameSpecified; }
		private void Resetname() { this.nameSpecified = false; }

		/// <summary>
		/// As with the other int fields, setting level to 0 still marks it present, so tag 4 is
		/// written with value 0.
		/// </summary>
		private int? _level;
		[ProtoMember(4, IsRequired = false, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		private int? _exp;
		[ProtoMember(5, IsRequired = false, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		/// Reads as 0 when absent. No range check is made, so any int, including a negative one, is
		/// stored and sent as given.
		/// </summary>
		private int? _updateHPTime;
		[ProtoMember(6, IsRequired = false, Name="updateHPTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int updateHPTime
		{
			get { return this._updateHPTime ?? default(int);}
			set { this._updateHPTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool updateHPTimeSpecified
		{
			get { return this._updateHPTime != null; }
			set { if (value == (this._updateHPTime == null)) this._updateHPTime = value ? this.updateHPTime : (int?)null; }
		}
		private bool ShouldSerializeupdateHPTime() { return this.updateHPTimeSpecified; }
		private void ResetupdateHPTime() { this.updateHPTimeSpecified = false; }

		private int? _chapterId;
		[ProtoMember(7, IsRequired = false, Name="chapterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		private int? _infinityHPTime;
		[ProtoMember(8, IsRequired = false, Name="infinityHPTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int infinityHPTime
		{
			get { return this._infinityHPTime ?? default(int);}
			set { this._infinityHPTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool infinityHPTimeSpecified
		{
			get { return this._infinityHPTime != null; }
			set { if (value == (this._infinityHPTime == null)) this._infinityHPTime = value ? this.infinityHPTime : (int?)null; }
		}
		private bool ShouldSerializeinfinityHPTime() { return this.infinityHPTimeSpecified; }
		private void ResetinfinityHPTime() { this.infinityHPTimeSpecified = false; }

		/// <summary>
		/// Unrecognised tags met while decoding are kept here and written back on re-serialize.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
