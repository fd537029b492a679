/*
 * Loads and writes back a table of fourteen-field records keyed by the integer ObjID, held in the
 * static Data dictionary. Load reads a uint count and calls Read once per record; Read lets
 * MsgBase consume its part and then reads the fields in a fixed order. Write emits the same order,
 * and GetDicBytes writes the count and all records, giving bytes Load can read again.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_scene_objs_1 : MsgBase
{
    public int ObjID;
    public string SceneObjID;
    public string SceneObjName;
    public int ObjType;
    public string TypeDesign;
    public string Icon;
    public string BuildCost;
    public int ShopLevel;
    public int Exp;
    public int StatisticType;
    public float StatisticPara;
    public int InteractionType;
    public int SkinGroup;
    public int ChapterId;







    /// <summary>
    /// Keyed by ObjID; SceneObjID is read as a separate string and plays no part in the key.
    /// </summary>
    public static Dictionary<int, Class_scene_objs_1> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<int, Class_scene_objs_1>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_scene_objs_1();
                temp.Read(cs);
                // A repeated ObjID is logged and then overwritten by the indexer, so the last
                // record read for that key is kept.
                if (Data.ContainsKey(temp.ObjID))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：ObjID = " + temp.ObjID + ", SheetName = Class_scene_objs_1");
                }
                Data[temp.ObjID] = temp;
            }
        }
        else
        {
            Data = new Dictionary<int, Class_scene_objs_1>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        ObjID = mCReadStream.ReadInt();
        SceneObjID = mCReadStream.ReadString();
        SceneObjName = mCReadStream.ReadString();
        ObjType = mCReadStream.ReadInt();
        TypeDesign = mCReadStream.ReadString();
        Icon = mCReadStream.ReadString();
        BuildCost = mCReadStream.ReadString();
        ShopLevel = mCReadStream.ReadInt();
        Exp = mCReadStream.ReadInt();
        StatisticType = mCReadStream.ReadInt();
        // StatisticPara is the only float among the fields, so Read and Write must both use the
        // float calls at this position.
        StatisticPara = mCReadStream.ReadFloat();
        InteractionType = mCReadStream.ReadInt();
        SkinGroup = mCReadStream.ReadInt();
        ChapterId = mCReadStream.ReadInt();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteInt(ObjID);
        mCWriteStream.WriteString(SceneObjID);
        mCWriteStream.WriteString(SceneObjName);
        mCWriteStream.WriteInt(ObjType);
        mCWriteStream.WriteString(TypeDesign);
        mCWriteStream.WriteString(Icon);
        mCWriteStream.WriteString(BuildCost);
        mCWriteStream.WriteInt(ShopLevel);
        mCWriteStream.WriteInt(Exp);
        mCWriteStream.WriteInt(StatisticType);
        mCWriteStream.WriteFloat(StatisticPara);
        mCWriteStream.WriteInt(InteractionType);
        mCWriteStream.WriteInt(SkinGroup);
        mCWriteStream.WriteInt(ChapterId);
    }

    /// <summary>
    /// The header is Data.Count, which after duplicate overwrites can be smaller than the count
    /// originally loaded; for example, 10 rows with one repeated ObjID save back as 9.
    /// </summary>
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
