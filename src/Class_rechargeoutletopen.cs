/*
 * Loads, stores and writes back a table of records keyed by OutletID through the static Data
 * dictionary. Load reads a uint record count, then builds each record by calling Read, which hands
 * the stream to MsgBase before reading nine fields. Write emits those fields in the identical
 * order, and GetDicBytes writes the count plus every record, so the result can be fed back into
 * Load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Class_rechargeoutletopen : MsgBase
{
    /// <summary>
    /// 礼包ID
    /// </summary>
    public int OutletID;//礼包ID

    /// <summary>
    /// 礼包内容
    /// </summary>
    public string GiftContent;//礼包内容

    /// <summary>
    /// 礼包类型
    /// </summary>
    public int Type;//礼包类型
    public int OpenType;//开启类型
    public string OpenValue;//开启参数
    public int Duration;//持续时长
    public int DurationPeriod;//持续时长（时段）
    public int Chapter;//通关章节
    public int MinLevel;//角色等级限制





    public static Dictionary<int, Class_rechargeoutletopen> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<int, Class_rechargeoutletopen>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_rechargeoutletopen();
                temp.Read(cs);
                // Duplicate OutletID values only produce a log entry and the later record replaces
                // the earlier one; for example, two rows keyed 5 leave just the second in Data.
                if (Data.ContainsKey(temp.OutletID))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：OutletID = " + temp.OutletID + ", SheetName = Class_rechargeoutletopen");
                }
                Data[temp.OutletID] = temp;
            }
        }
        else
        {
            // An empty table still gets a fresh, empty dictionary, so Data is non-null after any
            // Load that completes.
            Data = new Dictionary<int, Class_rechargeoutletopen>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        // Base fields come first in both Read and Write; changing that order on one side only
        // would shift every later field.
        base.Read(mCReadStream);
        OutletID = mCReadStream.ReadInt();
        GiftContent = mCReadStream.ReadString();
        Type = mCReadStream.ReadInt();
        OpenType = mCReadStream.ReadInt();
        OpenValue = mCReadStream.ReadString();
        Duration = mCReadStream.ReadInt();
        DurationPeriod = mCReadStream.ReadInt();
        Chapter = mCReadStream.ReadInt();
        MinLevel = mCReadStream.ReadInt();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteInt(OutletID);
        mCWriteStream.WriteString(GiftContent);
        mCWriteStream.WriteInt(Type);
        mCWriteStream.WriteInt(OpenType);
        mCWriteStream.WriteString(OpenValue);
        mCWriteStream.WriteInt(Duration);
        mCWriteStream.WriteInt(DurationPeriod);
        mCWriteStream.WriteInt(Chapter);
        mCWriteStream.WriteInt(MinLevel);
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
