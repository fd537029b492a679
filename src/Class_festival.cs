/*
 * Holds festival rows keyed by the string ID, each one flat binary record per row. A row carries a
 * collection level, start and end times, ranking settings and a set of skin-change fields. Load
 * reads the record count, fills each object through Read and keys it into the static Data
 * dictionary; GetDicBytes writes the count and then each entry through Write. Read and Write walk
 * the same seventeen fields in the same order, which is what keeps ints and strings aligned in the
 * stream.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_festival : MsgBase
{
    //唯一ID
    public string ID;
    //收集等级
    public int level;
    //开始时间
    public string Starttime;
    //结束时间
    public string Endtime;
    //收集需要价格
    public string Levelid;
    //等级礼包
    public string Levelgiftid;
    //排行需求
    public string Rankrequirement;
    //排行礼包
    public string RankGiftid;
    //排行的最高分
    public string Rankhighscore;
    //排行总人数
    public int Rankpersonnum;
    //排行奖励参数1
    public int Rankscoreparm1;
    //排行奖励参数2
    public int Rankscoreparm2;
    //排行奖励参数类型
    public int Ranktype;
    public int SkinChangeLevel;
    public string SkinChangeStarttime;
    public string SkinChangeEndtime;
    public string SkinChangeStoryid;

	/// <summary>
	/// Static and shared. It is null before Load and replaced by a new dictionary on each Load.
	/// </summary>
	public static Dictionary<string, Class_festival> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_festival>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_festival>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_festival temp_Class_festival = new Class_festival();
            temp_Class_festival.Read(mCReadStream);
            // Duplicate IDs are reported, not rejected: the later row overwrites the earlier one.
            if (Data.ContainsKey(temp_Class_festival.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_festival.ID + ", SheetName = Class_festival");
            }
            Data[temp_Class_festival.ID] = temp_Class_festival;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.level = mCReadStream.ReadInt(); 
        // Start and end times stay strings; this class does no date parsing.
        this.Starttime = mCReadStream.ReadString(); 
        this.Endtime = mCReadStream.ReadString(); 
        this.Levelid = mCReadStream.ReadString(); 
        this.Levelgiftid = mCReadStream.ReadString(); 
        this.Rankrequirement = mCReadStream.ReadString(); 
        this.RankGiftid = mCReadStream.ReadString(); 
        this.Rankhighscore = mCReadStream.ReadString(); 
        // Rankpersonnum through Ranktype are four consecutive ints. Swapping any of them with a
        // string field would misread every byte that follows.
        this.Rankpersonnum = mCReadStream.ReadInt(); 
        this.Rankscoreparm1 = mCReadStream.ReadInt(); 
        this.Rankscoreparm2 = mCReadStream.ReadInt(); 
        this.Ranktype = mCReadStream.ReadInt(); 
        // SkinChangeLevel and the three strings after it end the record, and Write must emit them
        // in this same order.
        this.SkinChangeLevel = mCReadStream.ReadInt(); 
        this.SkinChangeStarttime = mCReadStream.ReadString(); 
        this.SkinChangeEndtime = mCReadStream.ReadString(); 
        this.SkinChangeStoryid = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteInt(this.level); 
        mCWriteStream.WriteString(this.Starttime); 
        mCWriteStream.WriteString(this.Endtime); 
        mCWriteStream.WriteString(this.Levelid); 
        mCWriteStream.WriteString(this.Levelgiftid); 
        mCWriteStream.WriteString(this.Rankrequirement); 
        mCWriteStream.WriteString(this.RankGiftid); 
        mCWriteStream.WriteString(this.Rankhighscore); 
        mCWriteStream.WriteInt(this.Rankpersonnum); 
        mCWriteStream.WriteInt(this.Rankscoreparm1); 
        mCWriteStream.WriteInt(this.Rankscoreparm2); 
        mCWriteStream.WriteInt(this.Ranktype); 
        mCWriteStream.WriteInt(this.SkinChangeLevel); 
        mCWriteStream.WriteString(this.SkinChangeStarttime); 
        mCWriteStream.WriteString(this.SkinChangeEndtime); 
        mCWriteStream.WriteString(this.SkinChangeStoryid); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Data must already be loaded, otherwise this throws.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_festival> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
