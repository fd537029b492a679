/*
 * Holds food rows keyed by the string ID. Each row has names, the required material, four staged
 * icons, display flags and a handbook icon. Load reads a uint count of records, builds each
 * through Read and files it in the static Data dictionary. Write and GetDicBytes emit the same
 * layout: the count, then every row's thirteen fields in Read's order.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_food : MsgBase
{
    //id
    public string ID;
    //称号
    public string Title;
    //所需材料
    public string Material;
    //是否可舍弃
    public int Discardable;
    //菜名称
    public string FoodName;
    //一期的图
    public string Level1Icon;
    //二期的图
    public string Level2Icon;
    //三期的图
    public string Level3Icon;
    //四期的图
    public string Level4Icon;
    //详细描述
    public string Detailed_describe;
    //图鉴是否显示
    public int IsShow;
    //章节外menu小于该章节，则隐藏
    public int BelowChapterId;
    //图鉴icon
    public string HandbookIcon;

	/// <summary>
	/// Null until Load runs; each Load replaces the dictionary rather than adding to it.
	/// </summary>
	public static Dictionary<string, Class_food> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        // The first uint is the record count; it sizes the dictionary and bounds the loop.
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_food>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_food>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_food temp_Class_food = new Class_food();
            temp_Class_food.Read(mCReadStream);
            // A repeated ID is only logged; the later row still replaces the earlier one in Data.
            if (Data.ContainsKey(temp_Class_food.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_food.ID + ", SheetName = Class_food");
            }
            Data[temp_Class_food.ID] = temp_Class_food;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.ID = mCReadStream.ReadString(); 
        this.Title = mCReadStream.ReadString(); 
        // Material is read as one string; this class does not split or parse it.
        this.Material = mCReadStream.ReadString(); 
        // Discardable, IsShow and BelowChapterId are plain ints, and this class attaches no
        // meaning to their values.
        this.Discardable = mCReadStream.ReadInt(); 
        this.FoodName = mCReadStream.ReadString(); 
        // Level1Icon to Level4Icon are four separate string fields, read in that order.
        this.Level1Icon = mCReadStream.ReadString(); 
        this.Level2Icon = mCReadStream.ReadString(); 
        this.Level3Icon = mCReadStream.ReadString(); 
        this.Level4Icon = mCReadStream.ReadString(); 
        this.Detailed_describe = mCReadStream.ReadString(); 
        this.IsShow = mCReadStream.ReadInt(); 
        this.BelowChapterId = mCReadStream.ReadInt(); 
        this.HandbookIcon = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteString(this.Title); 
        mCWriteStream.WriteString(this.Material); 
        mCWriteStream.WriteInt(this.Discardable); 
        mCWriteStream.WriteString(this.FoodName); 
        mCWriteStream.WriteString(this.Level1Icon); 
        mCWriteStream.WriteString(this.Level2Icon); 
        mCWriteStream.WriteString(this.Level3Icon); 
        mCWriteStream.WriteString(this.Level4Icon); 
        mCWriteStream.WriteString(this.Detailed_describe); 
        mCWriteStream.WriteInt(this.IsShow); 
        mCWriteStream.WriteInt(this.BelowChapterId); 
        mCWriteStream.WriteString(this.HandbookIcon); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Requires a loaded Data. Rows are written in the dictionary's enumeration order, which is
        // not guaranteed to match load order.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_food> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
