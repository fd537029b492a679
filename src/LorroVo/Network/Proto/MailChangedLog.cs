/*
 * Describes one mail change as a protobuf-net message: field 1 holds the MailInfo and field 2
 * holds an optional isRemove flag. A null mailInfo is omitted on the wire. isRemove has a nullable
 * backing field, so isRemoveSpecified can tell an explicit false apart from a missing flag.
 */
namespace LorroVo.Network.Proto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailChangedLog")]
    public class MailChangedLog : global::ProtoBuf.IExtensible
    {
        public MailChangedLog() {}
        
        private LorroVo.Network.Proto.MailInfo _mailInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mailInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LorroVo.Network.Proto.MailInfo mailInfo
        {
            get { return _mailInfo; }
            set { _mailInfo = value; }
        }
        private bool? _isRemove;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isRemove", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isRemove
        {
            // A missing flag and an explicit false both read as false here; only isRemoveSpecified
            // tells them apart.
            get { return _isRemove ?? default(bool); }
            set { _isRemove = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool isRemoveSpecified
        {
            get { return _isRemove != null; }
            set
            {
                // Setting true on a missing flag stores false, which is then serialized; setting
                // false drops the value so field 2 is not written.
                if(value == (_isRemove == null)) _isRemove = value ? this.isRemove : (bool?)null;
            }
        }
        private bool ShouldSerializeisRemove() { return isRemoveSpecified; }
        private void ResetisRemove() { isRemoveSpecified = false; }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
