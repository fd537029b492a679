/*
 * Holds energy-claim rows keyed by the string ID, read from and written to a binary stream. Reward
 * and ClaimCost are optional Struct_Burst2Int values, each preceded by a uint flag. Write emits 1
 * and then the value when the field is non-null, otherwise just 0. Read builds and reads the value
 * only when the flag is above zero. Load and GetDicBytes wrap these per-row methods with a record
 * count and the static Data dictionary.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_energy : MsgBase
{
    //标识
    public string ID;
    //领取次数周期
    public string Period;
    //领取金额
    public Struct_Burst2Int Reward;
    //描述文本
    public string desctxt;
    //倒计时文本
    public string timetxt;
    //领取消耗
    public Struct_Burst2Int ClaimCost;

	public static Dictionary<string, Class_energy> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_energy>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_energy>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_energy temp_Class_energy = new Class_energy();
            temp_Class_energy.Read(mCReadStream);
            // A duplicate ID is logged, and the later row replaces the earlier one.
            if (Data.ContainsKey(temp_Class_energy.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_energy.ID + ", SheetName = Class_energy");
            }
            Data[temp_Class_energy.ID] = temp_Class_energy;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.Period = mCReadStream.ReadString(); 
        // Any nonzero flag counts as present. With a 0 flag nothing follows, Reward stays unset
        // and the next read is desctxt.
        if(mCReadStream.ReadUInt() > 0)
        {
            Reward = new Struct_Burst2Int();
            Reward.Read(mCReadStream);
        }
        this.desctxt = mCReadStream.ReadString(); 
        this.timetxt = mCReadStream.ReadString(); 
        if(mCReadStream.ReadUInt() > 0)
        {
            ClaimCost = new Struct_Burst2Int();
            ClaimCost.Read(mCReadStream);
        }
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteString(this.Period); 
        // The flag must be written before the value so that Read knows whether to consume it.
        if(Reward != null)
        {
            mCWriteStream.WriteUInt(1);
            Reward.Write(mCWriteStream);
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        mCWriteStream.WriteString(this.desctxt); 
        mCWriteStream.WriteString(this.timetxt); 
        if(ClaimCost != null)
        {
            mCWriteStream.WriteUInt(1);
            ClaimCost.Write(mCWriteStream);
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Throws if Load has not yet filled Data.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_energy> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
