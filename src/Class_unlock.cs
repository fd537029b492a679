using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// One function of the main screen and the level that unlocks it, keyed by the FunctionID number.
/// </summary>
public class Class_unlock : MsgBase
{
    //function id, the key (FunctionID as a number)
    public string ID;
    //level that unlocks the function
    public int unlocklevel;

	public static Dictionary<string, Class_unlock> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_unlock>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_unlock>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_unlock temp_Class_unlock = new Class_unlock();
            temp_Class_unlock.Read(mCReadStream);
            // Duplicate IDs are logged and the last row read wins.
            if (Data.ContainsKey(temp_Class_unlock.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_unlock.ID + ", SheetName = Class_unlock");
            }
            Data[temp_Class_unlock.ID] = temp_Class_unlock;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.unlocklevel = mCReadStream.ReadInt(); 
    }

    /// <summary>
    /// Must match Read, through unlocklevel.
    /// </summary>
    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteInt(this.unlocklevel); 
    }
    /// <summary>
    /// Throws if Load has not run, since Data starts null.
    /// </summary>
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_unlock> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
