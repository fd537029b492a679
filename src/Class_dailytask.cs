/*
 * Loads and saves the table of daily-task rows, each a Class_dailytask stored in the static Data
 * dictionary under its string Id. Load reads a record count from the byte array, builds one object
 * per record through Read and files it by Id. GetDicBytes writes the count followed by every entry
 * through Write, which produces the layout Load expects. Read and Write must list fields in the
 * same order, or every later record shifts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class Class_dailytask : MsgBase
{
    //ID
    public string Id;
    //大关卡
    public int ChapterId;
    //描述
    public string Desc;
    //类型
    public int Type;
    //参数1
    public int Para1;
    //参数2
    public int Para2;
    //图标
    public string Icon;
    //奖励
    public string Reward;

	/// <summary>
	/// Shared by every instance. It stays null until Load runs, and each Load swaps in a fresh
	/// dictionary rather than adding to the old one.
	/// </summary>
	public static Dictionary<string, Class_dailytask> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        // Both branches create an empty dictionary; the count only presizes it. A count above
        // int.MaxValue wraps negative in the cast, and the constructor throws.
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_dailytask>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_dailytask>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_dailytask temp_Class_dailytask = new Class_dailytask();
            temp_Class_dailytask.Read(mCReadStream);
            // A repeated Id is only logged, and the assignment below still runs. With two rows of
            // Id "a", the second replaces the first.
            if (Data.ContainsKey(temp_Class_dailytask.Id))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：Id = " + temp_Class_dailytask.Id + ", SheetName = Class_dailytask");
            }
            Data[temp_Class_dailytask.Id] = temp_Class_dailytask;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.Id = mCReadStream.ReadString(); 
        this.ChapterId = mCReadStream.ReadInt(); 
        this.Desc = mCReadStream.ReadString(); 
        this.Type = mCReadStream.ReadInt(); 
        this.Para1 = mCReadStream.ReadInt(); 
        this.Para2 = mCReadStream.ReadInt(); 
        this.Icon = mCReadStream.ReadString(); 
        this.Reward = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.Id); 
        mCWriteStream.WriteInt(this.ChapterId); 
        mCWriteStream.WriteString(this.Desc); 
        mCWriteStream.WriteInt(this.Type); 
        mCWriteStream.WriteInt(this.Para1); 
        mCWriteStream.WriteInt(this.Para2); 
        mCWriteStream.WriteString(this.Icon); 
        mCWriteStream.WriteString(this.Reward); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Data must already be loaded; a null Data makes this throw.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_dailytask> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
