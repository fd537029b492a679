/*
 * Defines the protobuf-net contracts for one slot machine play: a request, a response, and an
 * envelope that carries either or both. Each optional scalar is kept in a nullable backing field,
 * so "never set" can be told apart from a real zero or false. Three members work together for each
 * such field. The public property reads the value with a default. The Specified property reports
 * or toggles presence. ShouldSerialize and Reset let protobuf-net skip absent fields. The message
 * objects and the envelope's request and reponse are plain references and are null until assigned.
 */
namespace LorroVo.Network.Proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlaySlotMachineRequest")]
    public class PlaySlotMachineRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Null means the field was not on the wire or was never assigned, which is different from
        /// an id of 0.
        /// </summary>
        private int? _slotMachId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"slotMachId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotMachId
        {
            // Reading an absent id yields 0, so this getter alone cannot show presence; check
            // slotMachIdSpecified for that.
            get { return _slotMachId ?? default(int); }
            set { _slotMachId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool slotMachIdSpecified
        {
            get { return _slotMachId != null; }
            set
            {
                // The setter acts only when it changes presence. For example, with the field null,
                // setting true stores this.slotMachId, which is 0, so the field is now present
                // with value 0. Setting false on a present 5 clears it to null. Setting true on a
                // present 5 leaves it alone.
                if (value == (_slotMachId == null))
                    _slotMachId = value ? this.slotMachId : (int?) null;
            }
        }
        /// <summary>
        /// protobuf-net finds ShouldSerializeX and ResetX by name, so an id that was never set is
        /// not written at all.
        /// </summary>
        private bool ShouldSerializeslotMachId() => this.slotMachIdSpecified;
        private void ResetslotMachId() => this.slotMachIdSpecified = false;

        /// <summary>
        /// Same presence pattern as slotMachId; an absent useFree reads as false but is not sent.
        /// </summary>
        private bool? _useFree;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"useFree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool useFree
        {
            get { return _useFree ?? default(bool); }
            set { _useFree = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useFreeSpecified
        {
            get { return _useFree != null; }
            set
            {
                if (value == (_useFree == null))
                    _useFree = value ? this.useFree : (bool?) null;
            }
        }
        private bool ShouldSerializeuseFree() => this.useFreeSpecified;
        private void ResetuseFree() => this.useFreeSpecified = false;
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlaySlotMachineResponse")]
    public class PlaySlotMachineResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nullable so that a response without field 1 can be detected through errorCodeSpecified.
        /// </summary>
        private ErrorCode? _errorCode;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // A missing error code reads as ERROR_FAIL rather than the enum's zero value, so a
            // response that omits field 1 looks like a failure to callers.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set
            {
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?) null;
            }
        }
        private bool ShouldSerializeerrorCode() => this.errorCodeSpecified;
        private void ReseterrorCode() => this.errorCodeSpecified = false;

        /// <summary>
        /// Uses tag 2 here because errorCode holds tag 1, so its tag differs from the request's
        /// slotMachId.
        /// </summary>
        private int? _slotMachId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"slotMachId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotMachId
        {
            get { return _slotMachId ?? default(int); }
            set { _slotMachId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool slotMachIdSpecified
        {
            get { return _slotMachId != null; }
            set
            {
                if (value == (_slotMachId == null))
                    _slotMachId = value ? this.slotMachId : (int?) null;
            }
        }
        private bool ShouldSerializeslotMachId() => this.slotMachIdSpecified;
        private void ResetslotMachId() => this.slotMachIdSpecified = false;

        private bool? _useFree;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"useFree", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool useFree
        {
            get { return _useFree ?? default(bool); }
            set { _useFree = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool useFreeSpecified
        {
            get { return _useFree != null; }
            set
            {
                if (value == (_useFree == null))
                    _useFree = value ? this.useFree : (bool?) null;
            }
        }
        private bool ShouldSerializeuseFree() => this.useFreeSpecified;
        private void ResetuseFree() => this.useFreeSpecified = false;

        /// <summary>
        /// No Specified flag: presence is just non-null, and a caller must null-check before
        /// reading its members.
        /// </summary>
        private global::LorroVo.Network.Proto.SlotMachInfo _slotMachInfo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"slotMachInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.SlotMachInfo slotMachInfo
        {
            get { return _slotMachInfo; }
            set { _slotMachInfo = value; }
        }

        /// <summary>
        /// Also null when absent; nothing in this class creates an ItemInfo on read.
        /// </summary>
        private global::LorroVo.Network.Proto.ItemInfo _itemInfo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"itemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::LorroVo.Network.Proto.ItemInfo itemInfo
        {
            get { return _itemInfo; }
            set { _itemInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Envelope pairing a PlaySlotMachineRequest at tag 1 with a PlaySlotMachineResponse at tag 2;
    /// neither is created by the constructor, so both stay null until set or decoded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayeSlotMachineMessage")]
    public class PlayeSlotMachineMessage : global::ProtoBuf.IExtensible
    {
        private PlaySlotMachineRequest _request;
        private PlaySlotMachineResponse _reponse;

        public PlayeSlotMachineMessage() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PlaySlotMachineRequest))]
        public PlaySlotMachineRequest request
        {
            get { return _request; }
            set { _request = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PlaySlotMachineResponse))]
        public PlaySlotMachineResponse reponse
        {
            get { return _reponse; }
            set { _reponse = value; }
        }
        /// <summary>
        /// Backs IExtensible: protobuf-net creates this store when asked, and keeps fields with
        /// unknown tags there so they survive a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
