/*
 * Pairs a GameLevelQuitRequest (field 1) with a GameLevelQuitResponse (field 2) in one
 * protobuf-net contract. Either side may be null, and a null side is left off the wire. Fields
 * this type does not declare are kept in extensionObject, so they survive being read and written
 * again.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelQuitMessage")]
    public class GameLevelQuitMessage : global::ProtoBuf.IExtensible
    {
        public GameLevelQuitMessage() {}
        private GameLevelQuitRequest _request;
        private GameLevelQuitResponse _response;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelQuitRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelQuitResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store is created only when protobuf-net passes createIfMissing as true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
