/*
 * Reply to a use-item request, laid out like the quit reply: an error code, the echoed level and
 * task ids and the used items list, numbered 1 to 4. Nullable backing fields record whether each
 * scalar was set. The Specified properties expose and toggle that presence, and the
 * ShouldSerialize and Reset methods that protobuf-net finds by name use it so that unset scalars
 * are not written.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelUseItemResponse")]
    public class GameLevelUseItemResponse : global::ProtoBuf.IExtensible
    {
        public GameLevelUseItemResponse() {}
        private ErrorCode? _errorCode;
        private string _levelId;
        private int? _taskId;
        private readonly global::System.Collections.Generic.List<ItemInfo> _usedItems = new global::System.Collections.Generic.List<ItemInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // An absent error code reads as ERROR_FAIL rather than as a success value, so check
            // errorCodeSpecified to tell a missing code from one that was sent.
            get { return _errorCode ?? ErrorCode.ERROR_FAIL; }
            set { _errorCode = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool errorCodeSpecified
        {
            get { return _errorCode != null; }
            set
            {
                // Example: setting errorCodeSpecified to true on a fresh reply stores ERROR_FAIL
                // explicitly. Setting it to false clears the code, so field 1 is skipped.
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?)null;
            }
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string levelId
        {
            get { return _levelId ?? ""; }
            set { _levelId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool levelIdSpecified
        {
            get { return _levelId != null; }
            set
            {
                if (value == (_levelId == null))
                    _levelId = value ? this.levelId : (string)null;
            }
        }
        private bool ShouldSerializelevelId() { return levelIdSpecified; }
        private void ResetlevelId() { levelIdSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskId
        {
            // An unset task id reads as 0; TwosComplement encodes it as a plain varint.
            get { return _taskId ?? default(int); }
            set { _taskId = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool taskIdSpecified
        {
            get { return _taskId != null; }
            set
            {
                // Setting taskIdSpecified to true on an unset id pins 0 as an explicit value.
                if (value == (_taskId == null))
                    _taskId = value ? this.taskId : (int?)null;
            }
        }
        private bool ShouldSerializetaskId() { return taskIdSpecified; }
        private void ResettaskId() { taskIdSpecified = false; }
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"usedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> usedItems
        {
            // The list is never null: it is created with the reply and filled in place when the
            // reply is read.
            get { return _usedItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension store for unknown fields is created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
