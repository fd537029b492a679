/*
 * Holds furniture rows keyed by the string ID, each made of six strings: a title, two resource
 * names and two descriptions. Load reads a record count, builds each row through Read and stores
 * it in the static Data dictionary under its ID. GetDicBytes writes the count and every entry
 * through Write, giving bytes that Load can read back.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_furniture : MsgBase
{
    //ID
    public string ID;
    //称号
    public string Title;
    //插画资源
    public string Illustrated_Resources;
    //大图资源
    public string Big_Resources;
    //描述
    public string Describe;
    //详细描述
    public string Detailed_describe;

	/// <summary>
	/// Stays null until Load runs; each call swaps in a new dictionary.
	/// </summary>
	public static Dictionary<string, Class_furniture> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_furniture>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_furniture>(0);
        }
        // Loops exactly nCount times. A count of 0 reads nothing more and leaves Data empty.
        for (uint i = 0; i < nCount; i++)
        {
            Class_furniture temp_Class_furniture = new Class_furniture();
            temp_Class_furniture.Read(mCReadStream);
            // A duplicate ID is logged and then overwritten by this later row.
            if (Data.ContainsKey(temp_Class_furniture.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_furniture.ID + ", SheetName = Class_furniture");
            }
            Data[temp_Class_furniture.ID] = temp_Class_furniture;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.Title = mCReadStream.ReadString(); 
        this.Illustrated_Resources = mCReadStream.ReadString(); 
        this.Big_Resources = mCReadStream.ReadString(); 
        this.Describe = mCReadStream.ReadString(); 
        this.Detailed_describe = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        // The field order must mirror Read, since the stream holds no field names.
        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteString(this.Title); 
        mCWriteStream.WriteString(this.Illustrated_Resources); 
        mCWriteStream.WriteString(this.Big_Resources); 
        mCWriteStream.WriteString(this.Describe); 
        mCWriteStream.WriteString(this.Detailed_describe); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Throws if Data was never loaded.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_furniture> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
