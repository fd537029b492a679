/*
 * Defines two small protobuf records: GuideInfo with a guide id and a step, and StoryInfo with a
 * tid and a recordTime, each field an optional int. A nullable backing field tells an unset value
 * from an explicit 0. The getter returns 0 for both, but only a field that was set reports
 * Specified and is written.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable]
	[ProtoContract(Name="GuideInfo")]
	public class GuideInfo : global::ProtoBuf.IExtensible
	{
		private int? _guideId;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so a negative id takes ten bytes;
		/// changing the format changes the wire encoding.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="guideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int guideId
		{
			get { return this._guideId ?? default(int);}
			set { this._guideId = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool guideIdSpecified
		{
			get { return this._guideId != null; }
			// Changes state only on a real switch: true on an unset id stores 0, and false on a
			// set id clears it to null.
			set { if (value == (this._guideId == null)) this._guideId = value ? this.guideId : (int?)null; }
		}
		/// <summary>
		/// Looked up by name when deciding whether to write tag 1, so the name must keep matching
		/// the property.
		/// </summary>
		private bool ShouldSerializeguideId() { return this.guideIdSpecified; }
		private void ResetguideId() { this.guideIdSpecified = false; }

		private int? _step;
		[ProtoMember(2, IsRequired = false, Name="step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int step
		{
			get { return this._step ?? default(int);}
			set { this._step = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool stepSpecified
		{
			get { return this._step != null; }
			set { if (value == (this._step == null)) this._step = value ? this.step : (int?)null; }
		}
		private bool ShouldSerializestep() { return this.stepSpecified; }
		private void Resetstep() { this.stepSpecified = false; }

		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name="StoryInfo")]
	public class StoryInfo : global::ProtoBuf.IExtensible
	{
		private int? _tid;
		[ProtoMember(1, IsRequired = false, Name="tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

		private int? _recordTime;
		[ProtoMember(2, IsRequired = false, Name="recordTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int recordTime
		{
			// Reads as 0 when never sent; check recordTimeSpecified to tell that apart from a 0
			// that was sent.
			get { return this._recordTime ?? default(int);}
			set { this._recordTime = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool recordTimeSpecified
		{
			get { return this._recordTime != null; }
			set { if (value == (this._recordTime == null)) this._recordTime = value ? this.recordTime : (int?)null; }
		}
		private bool ShouldSerializerecordTime() { return this.recordTimeSpecified; }
		private void ResetrecordTime() { this.recordTimeSpecified = false; }

		/// <summary>
		/// Holds fields with undeclared tags so they survive a read and rewrite.
		/// </summary>
		private IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
	}
}
