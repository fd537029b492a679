/*
 * Loads the spin table from a CReadStream into the static Data dictionary, keyed by ID, and
 * GetDicBytes writes it back through CWriteStream. Read and Write go field by field in the same
 * order, after the base fields, so each row written reads back unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// One slot of the daily spin wheel: its reward and its weight.
/// </summary>
public class Class_spin : MsgBase
{
    //row id, the key
    public string ID;
    //reward, id_count; only the first '|' entry is used
    public string SpinReward;
    //weight of the row, an integer
    public string SpinPercent;

	public static Dictionary<string, Class_spin> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        // The row count comes first. A count of 0 still gives an empty dictionary, not null.
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_spin>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_spin>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_spin temp_Class_spin = new Class_spin();
            temp_Class_spin.Read(mCReadStream);
            // When two rows share an ID, the clash is logged and the last row read replaces the
            // earlier one.
            if (Data.ContainsKey(temp_Class_spin.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_spin.ID + ", SheetName = Class_spin");
            }
            Data[temp_Class_spin.ID] = temp_Class_spin;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        // The base fields come before ID in each row. Write keeps the same order.
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.SpinReward = mCReadStream.ReadString(); 
        this.SpinPercent = mCReadStream.ReadString(); 
    }

    /// <summary>
    /// Must match Read, through SpinPercent.
    /// </summary>
    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteString(this.SpinReward); 
        mCWriteStream.WriteString(this.SpinPercent); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Data is null until Load has run. The count is written first, as Load expects.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_spin> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
