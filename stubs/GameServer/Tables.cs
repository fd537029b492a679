// The game's config tables as the server stand-in reads them: every Class_<name>.txt (or .bytes) of
// the tables folder (src/Assets/StreamingAssets/public/ns/jsons/document.unity3d), its rows read
// with the game's own Class_<name>.Read, in file order. The client's static Class_<name>.Data are
// left alone, so a server started inside a test shares nothing with the client but the files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using LorroVo.Network.Proto;

namespace GameServer
{
    public class Tables
    {
        public const string TablesPath = "public/ns/jsons/document.unity3d";

        private readonly Dictionary<Type, List<MsgBase>> mRows = new Dictionary<Type, List<MsgBase>>();

        public string Folder { get; private set; }

        public static Tables Load(string folder)
        {
            Tables tables = new Tables();
            tables.Folder = folder;
            if (folder == null || !Directory.Exists(folder))
            {
                Console.Error.WriteLine("GameServer: no tables folder " + folder + "; every table is empty");
                return tables;
            }
            Assembly game = typeof(MsgBase).Assembly;
            foreach (string file in Directory.GetFiles(folder, "Class_*").OrderBy(f => f, StringComparer.Ordinal))
            {
                string ext = Path.GetExtension(file);
                if (ext != ".txt" && ext != ".bytes")
                {
                    continue;
                }
                Type type = game.GetType(Path.GetFileNameWithoutExtension(file));
                if (type == null || !typeof(MsgBase).IsAssignableFrom(type))
                {
                    Console.Error.WriteLine("GameServer: no table class for " + file);
                    continue;
                }
                try
                {
                    CReadStream reader = new CReadStream(File.ReadAllBytes(file));
                    uint count = reader.ReadUInt();
                    List<MsgBase> rows = new List<MsgBase>((int)count);
                    for (uint i = 0; i < count; i++)
                    {
                        MsgBase row = (MsgBase)Activator.CreateInstance(type);
                        row.Read(reader);
                        rows.Add(row);
                    }
                    tables.mRows[type] = rows;
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("GameServer: table " + file + " not read: " + e.Message);
                }
            }
            return tables;
        }

        /// <summary>
        /// The tables folder: public/ns/jsons/document.unity3d of the game's StreamingAssets.
        /// </summary>
        public static string FindTablesFolder()
        {
            string assets = FindStreamingAssets();
            return assets == null ? null : Path.Combine(assets, TablesPath);
        }

        // The game's src/Assets, found as the engine finds Application.dataPath.
        public static string FindStreamingAssets()
        {
            string assets = UnityEngine.Application.dataPath;
            return Directory.Exists(assets) ? Path.Combine(assets, "StreamingAssets") : null;
        }

        public List<T> All<T>() where T : MsgBase
        {
            List<MsgBase> rows;
            return mRows.TryGetValue(typeof(T), out rows) ? rows.Cast<T>().ToList() : new List<T>();
        }

        public T Find<T>(Func<T, bool> match) where T : MsgBase
        {
            List<MsgBase> rows;
            if (mRows.TryGetValue(typeof(T), out rows))
            {
                foreach (MsgBase row in rows)
                {
                    if (match((T)row))
                    {
                        return (T)row;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The Value of a Class_gameparameter row, or null when the table has no such row.
        /// </summary>
        public int? Param(string id)
        {
            Class_gameparameter row = Find<Class_gameparameter>(r => r.ID == id);
            return row == null ? (int?)null : row.Value;
        }

        /// <summary>
        /// Items written "id_count|id_count" as the game writes them (Unlockcost, Drop1, Class_gift
        /// Content...). Pieces that are not two numbers are skipped.
        /// </summary>
        public static List<ItemInfo> ParseItems(string text)
        {
            List<ItemInfo> items = new List<ItemInfo>();
            if (string.IsNullOrEmpty(text))
            {
                return items;
            }
            foreach (string piece in text.Split('|'))
            {
                string[] parts = piece.Split('_');
                int id, count;
                if (parts.Length == 2 && int.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out id)
                    && int.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out count) && id != 0)
                {
                    items.Add(new ItemInfo { tid = id, count = count });
                }
            }
            return items;
        }

        public static List<int> ParseInts(string text)
        {
            List<int> values = new List<int>();
            if (string.IsNullOrEmpty(text))
            {
                return values;
            }
            foreach (string piece in text.Split('|'))
            {
                int value;
                if (int.TryParse(piece, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    values.Add(value);
                }
            }
            return values;
        }

        public static List<ItemInfo> Items(IEnumerable<Struct_Burst2Int> pairs)
        {
            List<ItemInfo> items = new List<ItemInfo>();
            if (pairs != null)
            {
                foreach (Struct_Burst2Int pair in pairs)
                {
                    if (pair != null && pair.Key != 0 && pair.Value != 0)
                    {
                        items.Add(new ItemInfo { tid = pair.Key, count = pair.Value });
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// A gift as the game reads it: an id above 10000 is a Class_gift bundle, else the item
        /// itself with the given count.
        /// </summary>
        public List<ItemInfo> Gift(int id, int count)
        {
            if (id > 10000)
            {
                Class_gift gift = Find<Class_gift>(g => g.ID == id.ToString(CultureInfo.InvariantCulture));
                return gift == null ? null : ParseItems(gift.Content);
            }
            return id == 0 ? new List<ItemInfo>() : new List<ItemInfo> { new ItemInfo { tid = id, count = count } };
        }
    }
}
