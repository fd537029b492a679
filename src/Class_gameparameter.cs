/*
 * Holds named integer parameters. Each row is a string ID and an int Value, kept in the static
 * Data dictionary under its ID. Load reads a record count and that many rows through Read;
 * GetDicBytes writes the count and each row through Write, giving the layout Load reads.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_gameparameter : MsgBase
{
    //标识
    public string ID;
    //值
    public int Value;

	/// <summary>
	/// Null until Load runs; every Load replaces it with a new dictionary.
	/// </summary>
	public static Dictionary<string, Class_gameparameter> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_gameparameter>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_gameparameter>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_gameparameter temp_Class_gameparameter = new Class_gameparameter();
            temp_Class_gameparameter.Read(mCReadStream);
            // If an ID appears twice, the error is logged and the Value of the later row is kept.
            if (Data.ContainsKey(temp_Class_gameparameter.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_gameparameter.ID + ", SheetName = Class_gameparameter");
            }
            Data[temp_Class_gameparameter.ID] = temp_Class_gameparameter;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.Value = mCReadStream.ReadInt(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteInt(this.Value); 
    }
    public override byte[] GetDicBytes()
    {
        // Fails while Data is still null, so Load must run first.
        CWriteStream mCWriteStream = new CWriteStream();
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_gameparameter> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
