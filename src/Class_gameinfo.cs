/*
 * Holds per-stage game settings keyed by the integer ID. These cover rewards, hp, star caps, task
 * and chapter links, and scene, story and audio resource names. Load reads a uint record count,
 * calls Read for each record and stores the row in the static Data dictionary. GetDicBytes writes
 * the count and calls Write on every entry, so its output matches what Load reads. The row layout
 * is ten ints and seven strings in a fixed mixed order shared by Read and Write.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_gameinfo : MsgBase
{
    //关卡
    public int ID;
    //基本奖励
    public int gold;
    //砖块
    public int brick;
    //钉子
    public int nail;
    //钻石奖励
    public int diamond;
    //血量
    public int hp;
    //特殊道具角色
    public string item;
    //黄色星星上限
    public int yellow_star;
    //紫色星星上限
    public int purple_star;
    //指导任务ID
    public int task_id;
    //章节id
    public int chapter_id;
    //战前故事
    public string story_id;
    //场景物件id
    public string scene_obj;
    //章节结束插图id
    public string illustration_id;
    //场景名
    public string scene_name;
    //bgm
    public string bgm_id;
    //下载组ID 1：餐食 2：顾客 3：场景
    public string download_group;

	/// <summary>
	/// Keyed by int, so lookups use the stage number directly; null until Load runs.
	/// </summary>
	public static Dictionary<int, Class_gameinfo> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        // Either branch gives an empty dictionary; a nonzero count just presizes it.
        if(nCount > 0)
        {
            Data = new Dictionary<int, Class_gameinfo>((int)nCount);
        }
        else
        {
            Data = new Dictionary<int, Class_gameinfo>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_gameinfo temp_Class_gameinfo = new Class_gameinfo();
            temp_Class_gameinfo.Read(mCReadStream);
            // With two records of ID 5, an error is logged and the second record is the one kept.
            if (Data.ContainsKey(temp_Class_gameinfo.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_gameinfo.ID + ", SheetName = Class_gameinfo");
            }
            Data[temp_Class_gameinfo.ID] = temp_Class_gameinfo;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadInt(); 
        this.gold = mCReadStream.ReadInt(); 
        this.brick = mCReadStream.ReadInt(); 
        this.nail = mCReadStream.ReadInt(); 
        this.diamond = mCReadStream.ReadInt(); 
        this.hp = mCReadStream.ReadInt(); 
        // item sits between the int hp and the int yellow_star, and Write must keep it in that
        // slot.
        this.item = mCReadStream.ReadString(); 
        this.yellow_star = mCReadStream.ReadInt(); 
        this.purple_star = mCReadStream.ReadInt(); 
        this.task_id = mCReadStream.ReadInt(); 
        this.chapter_id = mCReadStream.ReadInt(); 
        this.story_id = mCReadStream.ReadString(); 
        this.scene_obj = mCReadStream.ReadString(); 
        this.illustration_id = mCReadStream.ReadString(); 
        this.scene_name = mCReadStream.ReadString(); 
        this.bgm_id = mCReadStream.ReadString(); 
        // download_group is read as a single string and is not split or parsed here.
        this.download_group = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteInt(this.ID); 
        mCWriteStream.WriteInt(this.gold); 
        mCWriteStream.WriteInt(this.brick); 
        mCWriteStream.WriteInt(this.nail); 
        mCWriteStream.WriteInt(this.diamond); 
        mCWriteStream.WriteInt(this.hp); 
        mCWriteStream.WriteString(this.item); 
        mCWriteStream.WriteInt(this.yellow_star); 
        mCWriteStream.WriteInt(this.purple_star); 
        mCWriteStream.WriteInt(this.task_id); 
        mCWriteStream.WriteInt(this.chapter_id); 
        mCWriteStream.WriteString(this.story_id); 
        mCWriteStream.WriteString(this.scene_obj); 
        mCWriteStream.WriteString(this.illustration_id); 
        mCWriteStream.WriteString(this.scene_name); 
        mCWriteStream.WriteString(this.bgm_id); 
        mCWriteStream.WriteString(this.download_group); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Data must be loaded first. Each entry is written through the same Write used for a
        // single row.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<int, Class_gameinfo> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
