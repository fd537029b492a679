/*
 * Request contract for using items during a level, carrying a level id, a task id, the used items
 * list and a defeat flag. Each scalar keeps a nullable backing value, so an unset field can be
 * told apart from its default. The Specified properties expose that presence. The ShouldSerialize
 * and Reset methods, which protobuf-net calls by name, rely on it to decide what to write.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelUseItemRequest")]
    public class GameLevelUseItemRequest : global::ProtoBuf.IExtensible
    {
        public GameLevelUseItemRequest() {}
        private string _levelId;
        private int? _taskId;
        /// <summary>
        /// Null means the defeat flag was never sent, and the defeat getter then reports false.
        /// </summary>
        private bool? _defeat;
        private readonly global::System.Collections.Generic.List<ItemInfo> _usedItems = new global::System.Collections.Generic.List<ItemInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string levelId
        {
            // An unset id reads as an empty string; levelIdSpecified tells whether it was set.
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

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
        /// <summary>
        /// Repeated field 3 has no setter; entries are appended to the list that is created with
        /// the object.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"usedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> usedItems
        {
            get { return _usedItems; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"defeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool defeat
        {
            // An absent flag reads as false, the same as an explicit false.
            get { return _defeat ?? default(bool); }
            set { _defeat = value; }
        }
        [global::System.Xml.Serialization.XmlIgnoreAttribute]
        [global::System.ComponentModel.Browsable(false)]
        public bool defeatSpecified
        {
            get { return _defeat != null; }
            set
            {
                // Only a change of presence acts. Setting true on an unset flag stores false
                // explicitly so that it is written, and setting false clears it to null so it is
                // left off the wire.
                if (value == (_defeat == null))
                    _defeat = value ? this.defeat : (bool?)null;
            }
        }
        /// <summary>
        /// protobuf-net calls this method by name and skips field 4 when it returns false.
        /// </summary>
        private bool ShouldSerializedefeat() { return defeatSpecified; }
        private void Resetdefeat() { defeatSpecified = false; }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
