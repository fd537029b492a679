/*
 * Reply to a quit request, carrying an error code, the echoed level and task ids and the used
 * items list, with no stat or result fields. Each scalar keeps a nullable backing value, and its
 * Specified property reports and toggles whether the field is present. protobuf-net finds the
 * ShouldSerialize and Reset methods by name and uses them to write only the fields that were set.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelQuitResponse")]
    public class GameLevelQuitResponse : global::ProtoBuf.IExtensible
    {
        public GameLevelQuitResponse() {}
        private ErrorCode? _errorCode;
        private string _levelId;
        private int? _taskId;
        private readonly global::System.Collections.Generic.List<ItemInfo> _usedItems = new global::System.Collections.Generic.List<ItemInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // A reply without an error code reads as ERROR_FAIL, so anything that reads errorCode
            // alone treats a missing code like a failure.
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
                // Example: on a fresh reply errorCodeSpecified is false. Setting it to true stores
                // ERROR_FAIL explicitly so that it is written, and setting it back to false
                // restores null.
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?)null;
            }
        }
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string levelId
        {
            // An absent id reads as an empty string.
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
            // An absent task id reads as 0, the same as an explicit 0, so taskIdSpecified is the
            // only way to tell them apart.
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
                if (value == (_taskId == null))
                    _taskId = value ? this.taskId : (int?)null;
            }
        }
        private bool ShouldSerializetaskId() { return taskIdSpecified; }
        private void ResettaskId() { taskIdSpecified = false; }
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"usedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> usedItems
        {
            // The property has only a getter: the list lives with the object and is filled in
            // place when the reply is read.
            get { return _usedItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields are stored in extensionObject, which is created the first time it is
        /// needed.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
