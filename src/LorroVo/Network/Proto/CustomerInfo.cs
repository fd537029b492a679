/*
 * Holds a protobuf-net message with two optional 32-bit integers, tid and servedCount, each kept
 * as a nullable int so an unset field can be told apart from one set to zero. The getters report 0
 * when a field is unset. The Specified, ShouldSerialize and Reset members expose that presence and
 * clear it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ProtoBuf;

namespace LorroVo.Network.Proto
{
	[Serializable, ProtoContract(Name = "CustomerInfo")]
	public class CustomerInfo : IExtensible
	{
		/// <summary>
		/// Null means the field was never assigned or has been reset; any assignment, even of 0,
		/// makes it present.
		/// </summary>
		private int? _tid;
		private int? _servedCount;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name = "tid", DataFormat = DataFormat.TwosComplement)]
		public int tid
		{
			get
			{
				int? tid = this._tid;
				int num;
				if (tid == null)
				{
					num = 0;
				}
				else
				{
					num = tid.GetValueOrDefault();
				}
				return num;
			}
			set
			{
				this._tid = value;
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool tidSpecified
		{
			get
			{
				return this._tid != null;
			}
			set
			{
				// Acts only when the requested state differs from the current one: switching on an
				// unset field stores the getter's 0, and switching off clears it to null, so the
				// value is lost.
				if (value == (this._tid == null))
				{
					this._tid = (value ? new int?(this.tid) : null);
				}
			}
		}

		/// <summary>
		/// protobuf-net looks for this name pattern and skips writing field 1 while tid is unset.
		/// </summary>
		private bool ShouldSerializetid()
		{
			return this.tidSpecified;
		}

		private void Resettid()
		{
			this.tidSpecified = false;
		}

		[ProtoMember(2, IsRequired = false, Name = "servedCount", DataFormat = DataFormat.TwosComplement)]
		public int servedCount
		{
			get
			{
				int? servedCount = this._servedCount;
				int num;
				if (servedCount == null)
				{
					num = 0;
				}
				else
				{
					num = servedCount.GetValueOrDefault();
				}
				return num;
			}
			set
			{
				this._servedCount = value;
			}
		}

		[XmlIgnore, Browsable(false)]
		public bool servedCountSpecified
		{
			get
			{
				return this._servedCount != null;
			}
			set
			{
				if (value == (this._servedCount == null))
				{
					this._servedCount = (value ? new int?(this.servedCount) : null);
				}
			}
		}

		private bool ShouldSerializeservedCount()
		{
			return this.servedCountSpecified;
		}

		private void ResetservedCount()
		{
			this.servedCountSpecified = false;
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			extensionObject = Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
			IExtension result = extensionObject;
			return result;
		}
	}
}
