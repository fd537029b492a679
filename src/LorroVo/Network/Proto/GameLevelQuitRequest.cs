/*
 * Request contract for quitting a level, with the same fields as the end-of-level request but with
 * usedItems numbered 3 and stat numbered 4. The scalar ids use nullable backing fields. Their
 * presence drives the Specified properties and the ShouldSerialize and Reset methods that
 * protobuf-net calls by name.
 */
namespace LorroVo.Network.Proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameLevelQuitRequest")]
    public class GameLevelQuitRequest : global::ProtoBuf.IExtensible
    {
        public GameLevelQuitRequest() {}
        private string _levelId;
        private int? _taskId;
        private GameLevelStatInfo _stat;
        /// <summary>
        /// The list is created once and is readonly, so usedItems is never null and deserialised
        /// entries are appended to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemInfo> _usedItems = new global::System.Collections.Generic.List<ItemInfo>();

        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"levelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string levelId
        {
            // An unset level id reads as an empty string; check levelIdSpecified to know whether
            // it was sent.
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
                // Only a change of presence does anything. Setting true on an unset id stores ""
                // explicitly, and setting false drops it back to null.
                if (value == (_levelId == null))
                    _levelId = value ? this.levelId : (string)null;
            }
        }
        private bool ShouldSerializelevelId() { return levelIdSpecified; }
        private void ResetlevelId() { levelIdSpecified = false; }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"taskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int taskId
        {
            // An unset task id reads as 0.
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
        /// The wire numbers, not the declaration order, fix the layout. Here usedItems is field 3,
        /// and changing that would break peers that read the current numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"usedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemInfo> usedItems
        {
            get { return _usedItems; }
        }

        /// <summary>
        /// A null stat is omitted when the message is written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"stat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameLevelStatInfo stat
        {
            get { return _stat; }
            set { _stat = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
