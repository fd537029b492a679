/*
 * Wraps one SevenDayGoalData as protobuf field 1 so it can be sent as a change entry through
 * protobuf-net. A null sdgData counts as the default and is not written. Fields that this contract
 * does not declare are kept in the extension object.
 */
using LorroVo.Network.Proto;
namespace LorroVo.Network.Proto {
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SevenDayDataChangedLog")]
    public class SevenDayDataChangedLog : global::ProtoBuf.IExtensible
    {
        public SevenDayDataChangedLog() {}
        
        private LorroVo.Network.Proto.SevenDayGoalData _sdgData = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sdgData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LorroVo.Network.Proto.SevenDayGoalData sdgData
        {
            get { return _sdgData; }
            set { _sdgData = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    
}
