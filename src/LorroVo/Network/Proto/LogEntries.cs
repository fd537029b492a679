/*
 * Protobuf-net message carrying a list of LogEntry items as field 1, plus an extension store for
 * fields it does not declare.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace LorroVo.Network.Proto
{
    [System.Serializable]
    [global::ProtoBuf.ProtoContractAttribute(Name = @"LogEntries")]
    public class LogEntries : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and created up front, so entries is never null; with no setter, protobuf-net
        /// adds decoded items to this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LogEntry> _entries = new global::System.Collections.Generic.List<LogEntry>();

        public LogEntries() { }

        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<LogEntry> entries
        {
            get { return _entries; }
        }

        /// <summary>
        /// Passes the field by ref so the store can be created and kept on demand.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
