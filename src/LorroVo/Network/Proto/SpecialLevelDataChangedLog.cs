/*
 * Wraps one SpecialLevelData as protobuf field 1 of a protobuf-net message. When specData is null,
 * the field is skipped on serialization. Reading a message that lacks field 1 leaves the property
 * null.
 */
using LorroVo.Network.Proto;
namespace LorroVo.Network.Proto {
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpecialLevelDataChangedLog")]
    public class SpecialLevelDataChangedLog : global::ProtoBuf.IExtensible
    {
        public SpecialLevelDataChangedLog() {}
        
        private LorroVo.Network.Proto.SpecialLevelData _specData = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"specData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LorroVo.Network.Proto.SpecialLevelData specData
        {
            get { return _specData; }
            set { _specData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Creates the holder for unrecognised fields only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    
}
