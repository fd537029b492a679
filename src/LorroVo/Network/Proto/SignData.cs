/*
 * Holds sign counters and a next update time as five optional int fields at tags 1 to 5. Each
 * field can be absent and then reads as 0, and its ShouldSerialize method keeps an absent field
 * off the wire.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="SignData")]
	public class SignData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No relation among the counters is enforced. totalSignCount is not checked against
		/// freeSignCount plus paySignCount, and each value is stored as sent.
		/// </summary>
		private int? _totalSignCount;
		[ProtoMember(1, IsRequired = false, Name="totalSignCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalSignCount
		{
			get { return this._totalSignCount ?? default(int);}
			set { this._totalSignCount = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool totalSignCountSpecified
		{
			get { return this._totalSignCount != null; }
			set { if (value == (this._totalSignCount == null)) this._totalSignCount = value ? this.totalSignCount : (int?)null; }
		}
		private bool ShouldSerializetotalSignCount() { return this.totalSignCountSpecified; }
		private void ResettotalSignCount() { this.totalSignCountSpecified = false; }

		/// <summary>
		/// Setting freeSignCount to 0 still marks it present, so tag 2 is written with value 0
		/// rather than skipped.
		/// </summary>
		private int? _freeSignCount;
		[ProtoMember(2, IsRequired = false, Name="freeSignCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int freeSignCount
		{
			get { return this._freeSignCount ?? default(int);}
			set { this._freeSignCount = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool freeSignCountSpecified
		{
			get { return this._freeSignCount != null; }
			set { if (value == (this._freeSignCount == null)) this._freeSignCount = value ? this.freeSignCount : (int?)null; }
		}
		private bool ShouldSerializefreeSignCount() { return this.freeSignCountSpecified; }
		private void ResetfreeSignCount() { this.freeSignCountSpecified = false; }

		private int? _paySignCount;
		[ProtoMember(3, IsRequired = false, Name="paySignCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int paySignCount
		{
			get { return this._paySignCount ?? default(int);}
			set { this._paySignCount = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool paySignCountSpecified
		{
			get { return this._paySignCount != null; }
			set { if (value == (this._paySignCount == null)) this._paySignCount = value ? this.paySignCount : (int?)null; }
		}
		private bool ShouldSerializepaySignCount() { return this.paySignCountSpecified; }
		private void ResetpaySignCount() { this.paySignCountSpecified = false; }

		/// <summary>
		/// monthlyFreeSignCount is a separate field at tag 4 from freeSignCount at tag 2, and
		/// writing one does not touch the other.
		/// </summary>
		private int? _monthlyFreeSignCount;
		[ProtoMember(4, IsRequired = false, Name="monthlyFreeSignCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int monthlyFreeSignCount
		{
			get { return this._monthlyFreeSignCount ?? default(int);}
			set { this._monthlyFreeSignCount = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool monthlyFreeSignCountSpecified
		{
			get { return this._monthlyFreeSignCount != null; }
			// With _monthlyFreeSignCount at 2, setting monthlyFreeSignCountSpecified to true
			// leaves 2 in place. Only a change from absent to present stores 0.
			set { if (value == (this._monthlyFreeSignCount == null)) this._monthlyFreeSignCount = value ? this.monthlyFreeSignCount : (int?)null; }
		}
		private bool ShouldSerializemonthlyFreeSignCount() { return this.monthlyFreeSignCountSpecified; }
		private void ResetmonthlyFreeSignCount() { this.monthlyFreeSignCountSpecified = false; }

		/// <summary>
		/// Holds any 32-bit int, including a negative one, which takes ten bytes as a varint. It
		/// reads as 0 when absent.
		/// </summary>
		private int? _nextUpdateTime;
		[ProtoMember(5, IsRequired = false, Name="nextUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nextUpdateTime
		{
			get { return this._nextUpdateTime ?? default(int);}
			set { this._nextUpdateTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool nextUpdateTimeSpecified
		{
			get { return this._nextUpdateTime != null; }
			set { if (value == (this._nextUpdateTime == null)) this._nextUpdateTime = value ? this.nextUpdateTime : (int?)null; }
		}
		/// <summary>
		/// The serializer calls this method by name, and when it returns false, tag 5 is left out
		/// of the output.
		/// </summary>
		private bool ShouldSerializenextUpdateTime() { return this.nextUpdateTimeSpecified; }
		private void ResetnextUpdateTime() { this.nextUpdateTimeSpecified = false; }

		/// <summary>
		/// The extension store for unknown tags, created only when the serializer passes
		/// createIfMissing as true.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
