/*
 * Holds guest rows keyed by the string ID. A row carries resource and icon names, text, behaviour
 * numbers such as speeds, times and unlock level, and dialogue lines. Load reads a uint record
 * count, then creates each row, fills it through Read and stores it in the static Data dictionary;
 * GetDicBytes writes the count and calls Write on every entry. Read and Write visit twenty fields
 * in one fixed order, mixing strings, ints and one float. The stream carries no field tags, so any
 * change must be made to both.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_guest : MsgBase
{
    //ID
    public string ID;
    //类型
    public string GuestType;
    //资源名
    public string ResourceName;
    //头像
    public string Headicon;
    //插画资源
    public string Illustrated_Resources;
    //大图资源
    public string Big_Resources;
    //称号
    public string Title;
    //描述
    public string Describe;
    //详细描述
    public string Detailed_describe;
    //变好或变坏次数
    public int NormalToGood;
    //特殊技能准备
    public float SpecialSkillPrep;
    //期待时间
    public int CateTime;
    //解锁等级
    public int UnlockLevel;
    //好客或坏客
    public int GoodOrBad;
    //技能名
    public string Skill;
    //基础移动速度
    public int Movespeed;
    //抱怨台词
    public string Complain;
    //等待台词
    public string Wait;
    //赞扬台词
    public string Praise;
    //专属对话id
    public string Themedialogue;

	/// <summary>
	/// Static table shared by all instances; null until Load runs and replaced by each Load.
	/// </summary>
	public static Dictionary<string, Class_guest> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        // Both branches create an empty dictionary; nCount only sets its starting capacity.
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_guest>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_guest>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_guest temp_Class_guest = new Class_guest();
            temp_Class_guest.Read(mCReadStream);
            // Duplicate IDs are logged, but the assignment still runs, so the last row with that
            // ID is kept.
            if (Data.ContainsKey(temp_Class_guest.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_guest.ID + ", SheetName = Class_guest");
            }
            Data[temp_Class_guest.ID] = temp_Class_guest;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.GuestType = mCReadStream.ReadString(); 
        this.ResourceName = mCReadStream.ReadString(); 
        this.Headicon = mCReadStream.ReadString(); 
        this.Illustrated_Resources = mCReadStream.ReadString(); 
        this.Big_Resources = mCReadStream.ReadString(); 
        this.Title = mCReadStream.ReadString(); 
        this.Describe = mCReadStream.ReadString(); 
        this.Detailed_describe = mCReadStream.ReadString(); 
        this.NormalToGood = mCReadStream.ReadInt(); 
        // SpecialSkillPrep is the only float. It must be read with ReadFloat and written with
        // WriteFloat, not handled as an int.
        this.SpecialSkillPrep = mCReadStream.ReadFloat(); 
        this.CateTime = mCReadStream.ReadInt(); 
        this.UnlockLevel = mCReadStream.ReadInt(); 
        this.GoodOrBad = mCReadStream.ReadInt(); 
        this.Skill = mCReadStream.ReadString(); 
        this.Movespeed = mCReadStream.ReadInt(); 
        // Complain, Wait and Praise are each one string per guest; no splitting happens here.
        this.Complain = mCReadStream.ReadString(); 
        this.Wait = mCReadStream.ReadString(); 
        this.Praise = mCReadStream.ReadString(); 
        this.Themedialogue = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteString(this.GuestType); 
        mCWriteStream.WriteString(this.ResourceName); 
        mCWriteStream.WriteString(this.Headicon); 
        mCWriteStream.WriteString(this.Illustrated_Resources); 
        mCWriteStream.WriteString(this.Big_Resources); 
        mCWriteStream.WriteString(this.Title); 
        mCWriteStream.WriteString(this.Describe); 
        mCWriteStream.WriteString(this.Detailed_describe); 
        mCWriteStream.WriteInt(this.NormalToGood); 
        // Written as a float to match ReadFloat in Read.
        mCWriteStream.WriteFloat(this.SpecialSkillPrep); 
        mCWriteStream.WriteInt(this.CateTime); 
        mCWriteStream.WriteInt(this.UnlockLevel); 
        mCWriteStream.WriteInt(this.GoodOrBad); 
        mCWriteStream.WriteString(this.Skill); 
        mCWriteStream.WriteInt(this.Movespeed); 
        mCWriteStream.WriteString(this.Complain); 
        mCWriteStream.WriteString(this.Wait); 
        mCWriteStream.WriteString(this.Praise); 
        mCWriteStream.WriteString(this.Themedialogue); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Requires Data to be loaded. Rows are written in the dictionary's enumeration order.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_guest> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
