namespace LorroVo.Network.Proto {
    /// <summary>
    /// Envelope for a slot-machine play, with the request on field 1 and the reply on field 2 under
    /// the member reponse. Binary decoding matches by number, so field 2 must stay as it is even if
    /// the property is renamed.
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
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
