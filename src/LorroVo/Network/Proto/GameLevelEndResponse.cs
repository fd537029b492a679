/*
 * Server reply to an end-of-level request, carrying an error code, the echoed level and task ids,
 * the stat record, a result record and the used items list, numbered 1 to 6 on the wire. Whether
 * each scalar was set is tracked by its nullable backing value and exposed through a Specified
 * property. The ShouldSerialize and Reset methods use that property, so only fields that were set
 * are written.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelEndResponse")]
    public class GameLevelEndResponse : global::ProtoBuf.IExtensible
    {
        public GameLevelEndResponse() {}
        private ErrorCode? _errorCode;
        private string _levelId;
        private int? _taskId;
        private GameLevelStatInfo _stat;
        private GameLevelResultInfo _result;
        private readonly global::System.Collections.Generic.List<ItemInfo> _usedItems = new global::System.Collections.Generic.List<ItemInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ErrorCode errorCode
        {
            // A reply without an error code reads as ERROR_FAIL, not as success. In that case
            // errorCodeSpecified stays false, so presence and value must be checked separately.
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
                // Example: on a fresh response, setting errorCodeSpecified to true stores
                // ERROR_FAIL explicitly so that it gets written. Setting it to false when it is
                // already null changes nothing.
                if (value == (_errorCode == null))
                    _errorCode = value ? this.errorCode : (ErrorCode?)null;
            }
        }
        /// <summary>
        /// protobuf-net finds this method by name. Returning false skips field 1 on write, and
        /// Reset clears the field back to absent.
        /// </summary>
        private bool ShouldSerializeerrorCode() { return errorCodeSpecified; }
        private void ReseterrorCode() { errorCodeSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string levelId
        {
            // An absent id reads as an empty string, and levelIdSpecified tells it apart from an
            // explicit empty id.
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

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelStatInfo stat
        {
            get { return _stat; }
            set { _stat = value; }
        }
        /// <summary>
        /// A null result is left off the wire, and a reply read without field 5 keeps it null.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelResultInfo result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"usedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> usedItems
        {
            // There is no setter: the list is created with the object and filled in place by
            // protobuf-net. A reply read without items therefore has an empty list rather than
            // null.
            get { return _usedItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
