/*
 * Request contract that carries a single optional tool id for a kitchen tool upgrade. The id keeps
 * a nullable backing value, so a missing id, which reads as 0, can be told apart from an explicit
 * 0 through toolIdSpecified. protobuf-net writes field 1 only when ShouldSerializetoolId reports
 * that the id was set.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"KitchenToolUpgradeRequest")]
    public class KitchenToolUpgradeRequest : global::ProtoBuf.IExtensible
    {
        public KitchenToolUpgradeRequest() {}
        private int? _toolId;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"toolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int toolId
        {
            get { return _toolId ?? default(int); }
            set { _toolId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool toolIdSpecified
        {
            get { return _toolId != null; }
            set
            {
                // This acts only on a change of presence: setting true on an unset id stores 0
                // explicitly, and setting false clears it.
                if (value == (_toolId == null))
                    _toolId = value ? this.toolId : (int?)null;
            }
        }
        private bool ShouldSerializetoolId() { return toolIdSpecified; }
        private void ResettoolId() { toolIdSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
