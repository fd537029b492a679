/*
 * Stores a string-keyed table of records with Year, Month and Day integers and an optional
 * Struct_Burst2Int reward, held in the static Data dictionary. Load reads a count and fills each
 * record through Read. The reward sits behind a uint flag, which Write sets to 1 when Reward is
 * non-null and 0 otherwise, and GetDicBytes writes the count plus all records.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_sign : MsgBase
{
    public string Id;
    public int Year;
    public int Month;
    public int Day;
    public Struct_Burst2Int Reward;






    public static Dictionary<string, Class_sign> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<string, Class_sign>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_sign();
                temp.Read(cs);
                // Duplicate Id values are logged and the later record replaces the earlier one.
                if (Data.ContainsKey(temp.Id))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：Id = " + temp.Id + ", SheetName = Class_sign");
                }
                Data[temp.Id] = temp;
            }
        }
        else
        {
            Data = new Dictionary<string, Class_sign>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        Id = mCReadStream.ReadString();
        Year = mCReadStream.ReadInt();
        Month = mCReadStream.ReadInt();
        Day = mCReadStream.ReadInt();
        // The flag is the last item in the record; with a zero flag, Reward stays unassigned and
        // the next record starts right after the flag.
        if (mCReadStream.ReadUInt() > 0)
        {
            Reward = new Struct_Burst2Int();
            Reward.Read(mCReadStream);
        }
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteString(Id);
        mCWriteStream.WriteInt(Year);
        mCWriteStream.WriteInt(Month);
        mCWriteStream.WriteInt(Day);
        if (null != Reward)
        {
            mCWriteStream.WriteUInt(1);
            Reward.Write(mCWriteStream);
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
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
