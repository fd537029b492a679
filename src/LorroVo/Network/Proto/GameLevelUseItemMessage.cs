/*
 * Contract for the use-item exchange: field 1 holds the GameLevelUseItemRequest and field 2 the
 * GameLevelUseItemResponse. Each defaults to null and is omitted from the wire while null. Fields
 * read from the wire that are not declared here are held in extensionObject and written back out.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelUseItemMessage")]
    public class GameLevelUseItemMessage : global::ProtoBuf.IExtensible
    {
        public GameLevelUseItemMessage() {}
        private GameLevelUseItemRequest _request;
        private GameLevelUseItemResponse _response;

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"request", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelUseItemRequest request
        {
            get { return _request; }
            set { _request = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"response", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelUseItemResponse response
        {
            get { return _response; }
            set { _response = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The field is passed by reference so the shared helper can create and store the extension
        /// object the first time it is requested.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
