/*
 * Holds currency-exchange rows keyed by the string ID. Every field, including the range bounds and
 * the rate, is kept as a string exactly as read. Load reads a uint record count, builds each row
 * through Read and stores it in the static Data dictionary. Write and GetDicBytes produce the same
 * layout in reverse: the count first, then each row's six strings in the order Read consumes them.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_exchange : MsgBase
{
    //唯一ID
    public string ID;
    //原始货币类型
    public string OriginalItemId;
    //新货币ID
    public string ExchangeItemId;
    //原货币下限
    public string MinRange;
    //原货币上限
    public string MaxRange;
    //汇率
    public string ExchangeRate;

	public static Dictionary<string, Class_exchange> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        // The count only sets the initial capacity; a zero count still leaves Data as an empty,
        // non-null dictionary.
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_exchange>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_exchange>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_exchange temp_Class_exchange = new Class_exchange();
            temp_Class_exchange.Read(mCReadStream);
            // A repeated ID logs an error, but the indexer below still overwrites, so the last row
            // is kept.
            if (Data.ContainsKey(temp_Class_exchange.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_exchange.ID + ", SheetName = Class_exchange");
            }
            Data[temp_Class_exchange.ID] = temp_Class_exchange;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.OriginalItemId = mCReadStream.ReadString(); 
        this.ExchangeItemId = mCReadStream.ReadString(); 
        // Nothing here parses MinRange, MaxRange or ExchangeRate, so a non-numeric value loads
        // without error.
        this.MinRange = mCReadStream.ReadString(); 
        this.MaxRange = mCReadStream.ReadString(); 
        this.ExchangeRate = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteString(this.OriginalItemId); 
        mCWriteStream.WriteString(this.ExchangeItemId); 
        mCWriteStream.WriteString(this.MinRange); 
        mCWriteStream.WriteString(this.MaxRange); 
        mCWriteStream.WriteString(this.ExchangeRate); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Data must be non-null, so Load has to run first.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_exchange> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
