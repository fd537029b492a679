using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="MailInfo")]
	public class MailInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until decoded or assigned. uid reads 0 when absent, so uidSpecified is the only way
		/// to tell a missing uid from a real 0.
		/// </summary>
		private int? _uid;
		[ProtoMember(1, IsRequired = false, Name="uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int uid
		{
			get { return this._uid ?? default(int);}
			set { this._uid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool uidSpecified
		{
			get { return this._uid != null; }
			set { if (value == (this._uid == null)) this._uid = value ? this.uid : (int?)null; }
		}
		/// <summary>
		/// Called by protobuf-net through reflection to decide whether tag 1 is emitted. It returns
		/// the same answer as uidSpecified.
		/// </summary>
		private bool ShouldSerializeuid() { return this.uidSpecified; }
		/// <summary>
		/// Found by name by the ComponentModel reset machinery. It clears _uid to null through the
		/// Specified setter, so the field stops being written.
		/// </summary>
		private void Resetuid() { this.uidSpecified = false; }

		private int? _tid;
		[ProtoMember(2, IsRequired = false, Name="tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tid
		{
			get { return this._tid ?? default(int);}
			set { this._tid = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool tidSpecified
		{
			get { return this._tid != null; }
			set { if (value == (this._tid == null)) this._tid = value ? this.tid : (int?)null; }
		}
		private bool ShouldSerializetid() { return this.tidSpecified; }
		private void Resettid() { this.tidSpecified = false; }

		private int? _type;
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

		/// <summary>
		/// All ints here use TwosComplement, which is a plain varint. Values 0–127 take one byte,
		/// while any negative value takes ten.
		/// </summary>
		private int? _sender;
		[ProtoMember(4, IsRequired = false, Name="sender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sender
		{
			get { return this._sender ?? default(int);}
			set { this._sender = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool senderSpecified
		{
			get { return this._sender != null; }
			set { if (value == (this._sender == null)) this._sender = value ? this.sender : (int?)null; }
		}
		private bool ShouldSerializesender() { return this.senderSpecified; }
		private void Resetsender() { this.senderSpecified = false; }

		/// <summary>
		/// Null means absent. Unlike the int fields, the default returned by the getter is an empty
		/// string, not null, so callers can use it without a null check.
		/// </summary>
		private string _subject;
		[ProtoMember(5, IsRequired = false, Name="subject", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string subject
		{
			get { return this._subject ?? "";}
			set { this._subject = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool subjectSpecified
		{
			get { return this._subject != null; }
			// Setting subjectSpecified = true while _subject is null stores an empty string
			// explicitly. From then on the field is written as a zero-length string. Setting it to
			// false drops the field again.
			set { if (value == (this._subject == null)) this._subject = value ? this.subject : (string)null; }
		}
		private bool ShouldSerializesubject() { return this.subjectSpecified; }
		private void Resetsubject() { this.subjectSpecified = false; }

		/// <summary>
		/// Assigning null through the setter makes the field absent again. contentSpecified then
		/// turns false and the getter returns an empty string.
		/// </summary>
		private string _content;
		[ProtoMember(6, IsRequired = false, Name="content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string content
		{
			get { return this._content ?? "";}
			set { this._content = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool contentSpecified
		{
			get { return this._content != null; }
			set { if (value == (this._content == null)) this._content = value ? this.content : (string)null; }
		}
		private bool ShouldSerializecontent() { return this.contentSpecified; }
		private void Resetcontent() { this.contentSpecified = false; }

		/// <summary>
		/// Reads 0 when absent. Code comparing createTime or expireTime against a clock should
		/// check createTimeSpecified or expireTimeSpecified first, because 0 is also a legal stored
		/// value.
		/// </summary>
		private int? _createTime;
		[ProtoMember(7, IsRequired = false, Name="createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int createTime
		{
			get { return this._createTime ?? default(int);}
			set { this._createTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool createTimeSpecified
		{
			get { return this._createTime != null; }
			set { if (value == (this._createTime == null)) this._createTime = value ? this.createTime : (int?)null; }
		}
		private bool ShouldSerializecreateTime() { return this.createTimeSpecified; }
		private void ResetcreateTime() { this.createTimeSpecified = false; }

		private int? _expireTime;
		[ProtoMember(8, IsRequired = false, Name="expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int expireTime
		{
			get { return this._expireTime ?? default(int);}
			set { this._expireTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool expireTimeSpecified
		{
			get { return this._expireTime != null; }
			set { if (value == (this._expireTime == null)) this._expireTime = value ? this.expireTime : (int?)null; }
		}
		private bool ShouldSerializeexpireTime() { return this.expireTimeSpecified; }
		private void ResetexpireTime() { this.expireTimeSpecified = false; }

		private int? _status;
		[ProtoMember(9, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status
		{
			get { return this._status ?? default(int);}
			set { this._status = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool statusSpecified
		{
			get { return this._status != null; }
			set { if (value == (this._status == null)) this._status = value ? this.status : (int?)null; }
		}
		private bool ShouldSerializestatus() { return this.statusSpecified; }
		private void Resetstatus() { this.statusSpecified = false; }

		/// <summary>
		/// Carries its own presence flag, separate from status, so either one can be absent while
		/// the other is sent.
		/// </summary>
		private int? _attachmentStatus;
		[ProtoMember(10, IsRequired = false, Name="attachmentStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int attachmentStatus
		{
			get { return this._attachmentStatus ?? default(int);}
			set { this._attachmentStatus = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool attachmentStatusSpecified
		{
			get { return this._attachmentStatus != null; }
			set { if (value == (this._attachmentStatus == null)) this._attachmentStatus = value ? this.attachmentStatus : (int?)null; }
		}
		private bool ShouldSerializeattachmentStatus() { return this.attachmentStatusSpecified; }
		private void ResetattachmentStatus() { this.attachmentStatusSpecified = false; }

		/// <summary>
		/// Readonly and never null. Decoding appends ItemInfo instances for each tag-11 entry, and
		/// an empty list writes nothing.
		/// </summary>
		private readonly List<ItemInfo> _attachedItems = new List<ItemInfo>();
		[ProtoMember(11, Name="attachedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ItemInfo> attachedItems
		{
			get { return this._attachedItems; }
		}

		/// <summary>
		/// Holds any tags outside 1–11 that arrive on the wire, so re-encoding preserves them.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
