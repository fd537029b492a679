/*
 * Protobuf-net contracts for four request/response exchanges (infinity HP, energy data, order
 * generation, order data) plus the request that completes an order. Each exchange has an envelope
 * class that holds an optional request in field 1 and an optional response in field 2. Scalar
 * fields keep a nullable backing value, so the serializer writes a field only when it has been
 * set; reading an unset field returns a fixed fallback instead. Every class also keeps unknown
 * fields in an extension object, so data from a newer peer survives a read and rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace LorroVo.Network.Proto
{
    /// <summary>
    /// Envelope for the infinity HP exchange. Nothing stops request and response from both being
    /// set, or both being null; a null member is simply left off the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateInfinityHPMessage")]
    public class UpdateInfinityHPMessage : IExtensible
    {
        /// <summary>
        /// Null means field 1 is absent. The attribute's Name gives the proto field name, so
        /// renaming the C# property leaves the wire format alone, but changing the number 1 breaks
        /// compatibility with existing peers.
        /// </summary>
        private UpdateInfinityHPRequest _request;
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UpdateInfinityHPRequest request
        {
            get => _request;
            set => _request = value;
        }
        private UpdateInfinityHPResponse _response;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        public UpdateInfinityHPResponse response
        {
            get => _response;
            set => _response = value;
        }
        /// <summary>
        /// Stores fields whose numbers this contract does not declare, so they are written back out
        /// instead of being dropped.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Protobuf-net calls this to reach the unknown-field store; with createIfMissing false it
        /// can return null when nothing extra was read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Declares no fields, so a fresh instance serializes to zero bytes. Only unknown fields kept
    /// in the extension object would add to its size.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateEnergyDataRequest")]
    public class UpdateEnergyDataRequest : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [Serializable, ProtoContract(Name = @"UpdateEnergyDataResponse")]
    public class UpdateEnergyDataResponse : IExtensible
    {
        /// <summary>
        /// The nullable type is what lets the message tell "never set" apart from a value that was
        /// set explicitly.
        /// </summary>
        private ErrorCode? _errorCode;
        /// <summary>
        /// TwosComplement encodes the enum as a plain varint, so any negative value would take ten
        /// bytes on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // An absent errorCode reads as ERROR_FAIL rather than the enum's zero value. A
            // response whose server left the field out therefore looks like a failure, and only
            // errorCodeSpecified can tell the two cases apart.
            get => _errorCode ?? (ErrorCode.ERROR_FAIL);
            set => _errorCode = value;
        }
        /// <summary>
        /// XmlIgnore and Browsable(false) hide this presence flag from XML serialization and from
        /// property grids, so it only steers protobuf.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get => _errorCode != null;
            set
            {
                // Acts only when the flag actually changes. For example, setting it to true on a
                // fresh response stores the fallback ERROR_FAIL, which from then on is written
                // out. Setting it to false on a set field clears it, and every other case does
                // nothing.
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?)null;
            }
        }
        /// <summary>
        /// Protobuf-net checks this method before writing field 1, so an unset errorCode is never
        /// serialized.
        /// </summary>
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        /// <summary>
        /// Clearing the presence flag returns the field to its absent state, which reads as
        /// ERROR_FAIL again.
        /// </summary>
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// Null leaves field 2 out entirely. Callers must check for null before reading the energy
        /// data even when errorCode is present.
        /// </summary>
        private EnergyData _energyData;
        [ProtoMember(2, IsRequired = false, Name = @"energyData", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public EnergyData energyData
        {
            get => _energyData;
            set => _energyData = value;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope pairing the empty energy-data request with its response. It follows the same
    /// field-1 and field-2 layout as the other envelopes.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateEnergyDataMessage")]
    public class UpdateEnergyDataMessage : IExtensible
    {
        private UpdateEnergyDataRequest _request;
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public UpdateEnergyDataRequest request
        {
            get => _request;
            set => _request = value;
        }
        private UpdateEnergyDataResponse _response;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        public UpdateEnergyDataResponse response
        {
            get => _response;
            set => _response = value;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Carries no parameters. Sending it is the whole request.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrderGenerateRequest")]
    public class OrderGenerateRequest : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Response to order generation: an error code and nextGenerateTime, each optional and each
    /// tracked by its own presence flag.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrderGenerateResponse")]
    public class OrderGenerateResponse : IExtensible
    {
        private ErrorCode? _errorCode;
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get => _errorCode ?? (ErrorCode.ERROR_FAIL);
            set => _errorCode = value;
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get => _errorCode != null;
            set
            {
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?)null;
            }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// Null means the server did not send field 2.
        /// </summary>
        private int? _nextGenerateTime;
        [ProtoMember(2, IsRequired = false, Name = @"nextGenerateTime", DataFormat = DataFormat.TwosComplement)]
        public int nextGenerateTime
        {
            // An absent value reads as 0, the same as an explicit 0. Callers that need to tell
            // them apart must check nextGenerateTimeSpecified.
            get => _nextGenerateTime ?? default(int);
            set => _nextGenerateTime = value;
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool nextGenerateTimeSpecified
        {
            get => _nextGenerateTime != null;
            set
            {
                // Same toggle rule as the errorCode flag. Turning it on when the value is absent
                // stores 0 as an explicit value.
                if (value == (_nextGenerateTime == null))
                    _nextGenerateTime = value ? this.nextGenerateTime : (int?)null;
            }
        }
        /// <summary>
        /// Lets the serializer skip field 2 while the nullable is still null.
        /// </summary>
        private bool ShouldSerializenextGenerateTime() => nextGenerateTimeSpecified;
        private void ResetnextGenerateTime() => nextGenerateTimeSpecified = false;
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope for the order generation exchange. The order of the two attributes makes no
    /// difference to the contract.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrderGenerateMessage")]
    public class OrderGenerateMessage : IExtensible
    {
        private OrderGenerateRequest _request;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        public OrderGenerateRequest request
        {
            get => _request;
            set => _request = value;
        }
        private OrderGenerateResponse _response;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        public OrderGenerateResponse response
        {
            get => _response;
            set => _response = value;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Parameterless request for the current order data.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateOrderDataRequest")]
    public class UpdateOrderDataRequest : IExtensible
    {
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Returns an error code plus an OrderData object. Either one can be missing independently of
    /// the other.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateOrderDataResponse")]
    public class UpdateOrderDataResponse : IExtensible
    {
        private ErrorCode? _errorCode;
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            get => _errorCode ?? (ErrorCode.ERROR_FAIL);
            set => _errorCode = value;
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get => _errorCode != null;
            set
            {
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?)null;
            }
        }
        private bool ShouldSerializeerrorCode() => errorCodeSpecified;
        private void ReseterrorCode() => errorCodeSpecified = false;

        /// <summary>
        /// Null when field 2 was absent. It is written only when it is non-null.
        /// </summary>
        private OrderData _orderData;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"orderData", DataFormat = DataFormat.Default)]
        public OrderData orderData
        {
            get => _orderData;
            set => _orderData = value;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope for the order data exchange, with request in field 1 and response in field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"UpdateOrderDataMessage")]
    public class UpdateOrderDataMessage : IExtensible
    {
        private UpdateOrderDataRequest _request;
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"request", DataFormat = DataFormat.Default)]
        public UpdateOrderDataRequest request
        {
            get => _request;
            set => _request = value;
        }
        private UpdateOrderDataResponse _response;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"response", DataFormat = DataFormat.Default)]
        public UpdateOrderDataResponse response
        {
            get => _response;
            set => _response = value;
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Names the order to complete by shopId and orderId, plus a flag for paying with diamonds. All
    /// three are optional on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name = @"OrderCompleteRequest")]
    public class OrderCompleteRequest : IExtensible
    {
        /// <summary>
        /// If shopId is never assigned, field 1 is left out rather than sent as 0, so a receiver
        /// can tell that it was not supplied.
        /// </summary>
        private int? _shopId;
        [ProtoMember(1, IsRequired = false, Name = @"shopId", DataFormat = DataFormat.TwosComplement)]
        public int shopId
        {
            // Reading an unset shopId returns 0. The id 0 is therefore indistinguishable from "not
            // supplied" unless shopIdSpecified is checked.
            get => _shopId ?? default(int);
            set => _shopId = value;
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool shopIdSpecified
        {
            get => _shopId != null;
            set
            {
                if (value == (_shopId == null))
                    _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() => shopIdSpecified;
        private void ResetshopId() => shopIdSpecified = false;

        /// <summary>
        /// Same pattern for orderId in field 2: null means absent and reads as 0.
        /// </summary>
        private int? _orderId;
        [ProtoMember(2, IsRequired = false, Name = @"orderId", DataFormat = DataFormat.TwosComplement)]
        public int orderId
        {
            get => _orderId ?? default(int);
            set => _orderId = value;
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool orderIdSpecified
        {
            get => _orderId != null;
            set
            {
                if (value == (_orderId == null))
                    _orderId = value ? this.orderId : (int?)null;
            }
        }
        private bool ShouldSerializeorderId() => orderIdSpecified;
        private void ResetorderId() => orderIdSpecified = false;

        /// <summary>
        /// A nullable bool, so "false" and "not sent" stay distinct on the wire.
        /// </summary>
        private bool? _useDiamond;
        [ProtoMember(3, IsRequired = false, Name = @"useDiamond", DataFormat = DataFormat.Default)]
        public bool useDiamond
        {
            // An unset useDiamond reads as false. Assigning false explicitly still marks the field
            // as present and makes it be serialized.
            get => _useDiamond ?? default(bool);
            set => _useDiamond = value;
        }
        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        public bool useDiamondSpecified
        {
            get => _useDiamond != null;
            set
            {
                // Turning the flag on for an unset value stores false explicitly, and turning it
                // off drops field 3 from the output.
                if (value == (_useDiamond == null))
                    _useDiamond = value ? this.useDiamond : (bool?)null;
            }
        }
        private bool ShouldSerializeuseDiamond() => useDiamondSpecified;
        private void ResetuseDiamond() => useDiamondSpecified = false;
        /// <summary>
        /// Keeps unknown fields, as in every other contract in this file.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
