using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// One level goal type: its icon and its text, keyed by the int ID that Class_task.Level_type holds.
/// </summary>
public class Class_stagetype : MsgBase
{
    //goal type, the key (Class_task.Level_type)
    public int ID;
    //icon sprite of the goal
    public string Icon;
    //language key of the goal text, a format with the goal amount
    public string language;

	public static Dictionary<int, Class_stagetype> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<int, Class_stagetype>((int)nCount);
        }
        else
        {
            Data = new Dictionary<int, Class_stagetype>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_stagetype temp_Class_stagetype = new Class_stagetype();
            temp_Class_stagetype.Read(mCReadStream);
            // Duplicate IDs are logged and the last row read wins.
            if (Data.ContainsKey(temp_Class_stagetype.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_stagetype.ID + ", SheetName = Class_stagetype");
            }
            Data[temp_Class_stagetype.ID] = temp_Class_stagetype;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadInt(); 
        this.Icon = mCReadStream.ReadString(); 
        this.language = mCReadStream.ReadString(); 
    }

    /// <summary>
    /// Must match Read, through language.
    /// </summary>
    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteInt(this.ID); 
        mCWriteStream.WriteString(this.Icon); 
        mCWriteStream.WriteString(this.language); 
    }
    /// <summary>
    /// Throws if Load has not run, since Data starts null.
    /// </summary>
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<int, Class_stagetype> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
