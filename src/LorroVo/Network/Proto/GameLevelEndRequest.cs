/*
 * Request contract for ending a level, carrying a level id, a task id, a stat record and the list
 * of used items. Each scalar field keeps a nullable backing value, so whether it was set is
 * tracked apart from its value. The getter returns a default when the field is absent, and the
 * Specified property reports whether it is present. protobuf-net finds the ShouldSerialize and
 * Reset pair by name and uses it to write the field only when present.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelEndRequest")]
    public class GameLevelEndRequest : global::ProtoBuf.IExtensible
    {
        public GameLevelEndRequest() {}
        private string _levelId;
        private int? _taskId;
        private GameLevelStatInfo _stat;
        /// <summary>
        /// The list is readonly and created up front, so usedItems is never null, and protobuf-net
        /// fills the repeated field by adding to this instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemInfo> _usedItems = new global::System.Collections.Generic.List<ItemInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string levelId
        {
            // An absent id reads as an empty string, so callers must check levelIdSpecified to
            // tell an unset id from an explicit empty one.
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
                // This acts only when the requested presence differs from the current one. Setting
                // true on an unset field stores "" explicitly, and setting false clears it to
                // null.
                if (value == (_levelId == null))
                    _levelId = value ? this.levelId : (string)null;
            }
        }
        private bool ShouldSerializelevelId() { return levelIdSpecified; }
        private void ResetlevelId() { levelIdSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskId
        {
            // An absent task id reads as 0. TwosComplement writes a plain varint, so a negative id
            // takes ten bytes.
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

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelStatInfo stat
        {
            get { return _stat; }
            set { _stat = value; }
        }
        [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"usedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> usedItems
        {
            get { return _usedItems; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
