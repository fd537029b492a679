/*
 * Declares five protobuf-net change-log messages. Three are keyed by a tid: one adds a chef level,
 * one adds a served count, and one carries nothing else. One holds an infinityHPTime value, and
 * one pairs a shopId with a repeated list of OrderInfo. Every scalar has a nullable backing field,
 * so a missing value is tracked separately from 0, and its Specified property and ShouldSerialize
 * method decide whether the field is written. Each class keeps unrecognised wire fields in its own
 * extension object.
 */
namespace LorroVo.Network.Proto {
    
    /// <summary>
    /// Pairs tid (field 1) with chefLv (field 2); each one can be present or absent regardless of
    /// the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IllusChefGiftChangedLog")]
    public class IllusChefGiftChangedLog : global::ProtoBuf.IExtensible
    {
        public IllusChefGiftChangedLog() {}
        
        /// <summary>
        /// Stays null until tid is assigned or tidSpecified is set to true, and while it is null
        /// field 1 stays out of the output.
        /// </summary>
        private int? _tid;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint, so a negative value takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid
        {
            get { return _tid ?? default(int); }
            set { _tid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tidSpecified
        {
            get { return _tid != null; }
            set
            {
                // Does nothing when the request matches the current state; true on an unset tid
                // stores 0, and false clears a set tid back to null.
                if(value == (_tid == null)) _tid = value ? this.tid : (int?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by naming convention and uses it to skip tid when it is
        /// unset.
        /// </summary>
        private bool ShouldSerializetid() { return tidSpecified; }
        private void Resettid() { tidSpecified = false; }
        
        private int? _chefLv;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chefLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int chefLv
        {
            // An unset chefLv and an explicit level of 0 both read as 0 here.
            get { return _chefLv ?? default(int); }
            set { _chefLv = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool chefLvSpecified
        {
            get { return _chefLv != null; }
            set
            {
                // Example: with _chefLv = 7, setting chefLvSpecified to true changes nothing and 7
                // stays; setting it to false makes the getter return 0 and drops field 2.
                if(value == (_chefLv == null)) _chefLv = value ? this.chefLv : (int?)null;
            }
        }
        private bool ShouldSerializechefLv() { return chefLvSpecified; }
        private void ResetchefLv() { chefLvSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Pairs tid (field 1) with servedCount (field 2), and both are optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IllusCustomerChangedLog")]
    public class IllusCustomerChangedLog : global::ProtoBuf.IExtensible
    {
        public IllusCustomerChangedLog() {}
        
        private int? _tid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid
        {
            get { return _tid ?? default(int); }
            set { _tid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tidSpecified
        {
            get { return _tid != null; }
            set
            {
                if(value == (_tid == null)) _tid = value ? this.tid : (int?)null;
            }
        }
        private bool ShouldSerializetid() { return tidSpecified; }
        private void Resettid() { tidSpecified = false; }
        
        /// <summary>
        /// Null means the count was not sent, so a received message without field 2 leaves
        /// servedCountSpecified false.
        /// </summary>
        private int? _servedCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"servedCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int servedCount
        {
            get { return _servedCount ?? default(int); }
            set { _servedCount = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool servedCountSpecified
        {
            get { return _servedCount != null; }
            set
            {
                // Follows the same rule as tid: only a change of state has an effect, and
                // switching presence on for an unset count stores 0.
                if(value == (_servedCount == null)) _servedCount = value ? this.servedCount : (int?)null;
            }
        }
        private bool ShouldSerializeservedCount() { return servedCountSpecified; }
        private void ResetservedCount() { servedCountSpecified = false; }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Carries only tid as field 1; since the field is optional, an instance with nothing set
    /// serializes to an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IllusFoodChangedLog")]
    public class IllusFoodChangedLog : global::ProtoBuf.IExtensible
    {
        public IllusFoodChangedLog() {}
        
        private int? _tid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tid
        {
            get { return _tid ?? default(int); }
            set { _tid = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool tidSpecified
        {
            get { return _tid != null; }
            set
            {
                if(value == (_tid == null)) _tid = value ? this.tid : (int?)null;
            }
        }
        private bool ShouldSerializetid() { return tidSpecified; }
        private void Resettid() { tidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Holds one optional int, infinityHPTime, as field 1, with the same presence tracking as the
    /// tid fields in this file.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InfinityHPTimeChangedLog")]
    public class InfinityHPTimeChangedLog : global::ProtoBuf.IExtensible
    {
        public InfinityHPTimeChangedLog() {}
        
        private int? _infinityHPTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"infinityHPTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int infinityHPTime
        {
            get { return _infinityHPTime ?? default(int); }
            set { _infinityHPTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool infinityHPTimeSpecified
        {
            get { return _infinityHPTime != null; }
            set
            {
                // Setting infinityHPTimeSpecified to true on a fresh instance stores 0, so field 1
                // is then written with the value 0.
                if(value == (_infinityHPTime == null)) _infinityHPTime = value ? this.infinityHPTime : (int?)null;
            }
        }
        private bool ShouldSerializeinfinityHPTime() { return infinityHPTimeSpecified; }
        private void ResetinfinityHPTime() { infinityHPTimeSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Combines an optional shopId (field 1) with a repeated orderList (field 2).
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShopOrderChangedLog")]
    public class ShopOrderChangedLog : global::ProtoBuf.IExtensible
    {
        public ShopOrderChangedLog() {}
        
        private int? _shopId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int shopId
        {
            get { return _shopId ?? default(int); }
            set { _shopId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool shopIdSpecified
        {
            get { return _shopId != null; }
            set
            {
                // Follows the same presence rule: true on an unset shopId stores 0 and causes it
                // to be serialized.
                if(value == (_shopId == null)) _shopId = value ? this.shopId : (int?)null;
            }
        }
        private bool ShouldSerializeshopId() { return shopIdSpecified; }
        private void ResetshopId() { shopIdSpecified = false; }
        
        /// <summary>
        /// The list is created together with the instance and never replaced, so it is never null
        /// and callers add or remove orders in place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LorroVo.Network.Proto.OrderInfo> _orderList = new global::System.Collections.Generic.List<LorroVo.Network.Proto.OrderInfo>();
        /// <summary>
        /// The repeated field has no IsRequired flag. An empty list writes nothing, and each
        /// OrderInfo is written as its own field 2 entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"orderList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LorroVo.Network.Proto.OrderInfo> orderList
        {
            // There is no setter, so protobuf-net deserializes into this existing list; merging
            // into an instance that already holds orders appends to them.
            get { return _orderList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
