/*
 * Carries a single optional integer, tid, as protobuf field 1 through protobuf-net. A nullable
 * backing field tracks whether tid is present, so an unset tid reads as 0 but is still left out of
 * the serialized message.
 */
namespace LorroVo.Network.Proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameFunctionChangedLog")]
    public class GameFunctionChangedLog : global::ProtoBuf.IExtensible
    {
        public GameFunctionChangedLog() {}
        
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
                // Acts only when the request differs from the current state. For example, setting
                // true on a fresh object stores 0 in _tid, so the field is then written; setting
                // false clears a set value back to null.
                if(value == (_tid == null)) _tid = value ? this.tid : (int?)null;
            }
        }
        private bool ShouldSerializetid() { return tidSpecified; }
        private void Resettid() { tidSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
