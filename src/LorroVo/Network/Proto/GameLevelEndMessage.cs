/*
 * Wraps one end-of-level exchange in a single protobuf-net contract: field 1 carries the
 * GameLevelEndRequest and field 2 carries the GameLevelEndResponse. Each side is null until it is
 * set and is left off the wire while null. Fields read from the wire that this type does not
 * declare are kept in extensionObject through the IExtensible hook, so they survive being read and
 * written again.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelEndMessage")]
    public class GameLevelEndMessage : global::ProtoBuf.IExtensible
    {
        public GameLevelEndMessage() {}
        private GameLevelEndRequest _request;
        private GameLevelEndResponse _response;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelEndRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelEndResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created only when protobuf-net asks for it with createIfMissing
        /// set to true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
