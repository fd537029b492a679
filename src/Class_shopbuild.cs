/*
 * Loads and writes back a table keyed by the string Id whose records include two optional
 * Struct_Burst2Int costs. Load reads a count and builds each record through Read. Each cost is
 * preceded by a uint presence flag, which Write sets to 1 or 0 depending on whether the cost is
 * null. GetDicBytes writes the count and every record so Load can read the bytes back.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_shopbuild : MsgBase
{
    public string Id;
    public string ChapterId;
    public int Shoplevel;
    public Struct_Burst2Int Cost1;
    public Struct_Burst2Int Cost2;
    public int Output;
    public int ObjNum;






    public static Dictionary<string, Class_shopbuild> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<string, Class_shopbuild>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_shopbuild();
                temp.Read(cs);
                if (Data.ContainsKey(temp.Id))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：Id = " + temp.Id + ", SheetName = Class_shopbuild");
                }
                Data[temp.Id] = temp;
            }
        }
        else
        {
            Data = new Dictionary<string, Class_shopbuild>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        Id = mCReadStream.ReadString();
        ChapterId = mCReadStream.ReadString();
        Shoplevel = mCReadStream.ReadInt();
        // Any non-zero flag means a cost follows, which Struct_Burst2Int reads itself; a zero flag
        // leaves Cost1 unassigned on this new instance, and no cost bytes are consumed.
        if (mCReadStream.ReadUInt() > 0)
        {
            Cost1 = new Struct_Burst2Int();
            Cost1.Read(mCReadStream);
        }
        if (mCReadStream.ReadUInt() > 0)
        {
            Cost2 = new Struct_Burst2Int();
            Cost2.Read(mCReadStream);
        }
        Output = mCReadStream.ReadInt();
        ObjNum = mCReadStream.ReadInt();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteString(Id);
        mCWriteStream.WriteString(ChapterId);
        mCWriteStream.WriteInt(Shoplevel);
        // Writes flag 1 plus the cost, or flag 0 alone, matching Read's check; for example, a null
        // Cost1 and a set Cost2 give 0, then 1 and Cost2's bytes.
        if (null != Cost1)
        {
            mCWriteStream.WriteUInt(1);
            Cost1.Write(mCWriteStream);
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        if (null != Cost2)
        {
            mCWriteStream.WriteUInt(1);
            Cost2.Write(mCWriteStream);
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        mCWriteStream.WriteInt(Output);
        mCWriteStream.WriteInt(ObjNum);
    }

    public override byte[] GetDicBytes()
    {
        CWriteStream cs = new CWriteStream();
        int size = Data.Count;
        cs.WriteUInt((uint)size);
        var itor = Data.GetEnumerator();
        while (itor.MoveNext())
        {
            itor.Current.Value.Write(cs);
        }
        itor.Dispose();
        return cs.ToBytes();
    }
}
