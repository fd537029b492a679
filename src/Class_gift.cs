/*
 * Holds gift-pack rows keyed by the string ID, each made of five strings of display text and
 * effect names. Load reads a uint count, reads that many rows through Read and keys them into the
 * static Data dictionary. GetDicBytes writes the count and every row through Write in the same
 * field order.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_gift : MsgBase
{
    //ID
    public string ID;
    //礼包名称
    public string GiftName;
    //打包的物品文本，直接显示到界面上
    public string Content;
    //文本后面的特效
    public string Gifteffect;
    //说明文本，放在购买按钮下面，就是那行提示
    public string Notice;

	/// <summary>
	/// Null until Load runs; replaced, not merged, on each Load.
	/// </summary>
	public static Dictionary<string, Class_gift> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_gift>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_gift>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_gift temp_Class_gift = new Class_gift();
            temp_Class_gift.Read(mCReadStream);
            // A duplicate ID is logged but not skipped; the later row wins.
            if (Data.ContainsKey(temp_Class_gift.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_gift.ID + ", SheetName = Class_gift");
            }
            Data[temp_Class_gift.ID] = temp_Class_gift;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        // All five fields are strings read back to back, so only their order tells them apart.
        this.ID = mCReadStream.ReadString(); 
        this.GiftName = mCReadStream.ReadString(); 
        this.Content = mCReadStream.ReadString(); 
        this.Gifteffect = mCReadStream.ReadString(); 
        this.Notice = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteString(this.GiftName); 
        mCWriteStream.WriteString(this.Content); 
        mCWriteStream.WriteString(this.Gifteffect); 
        mCWriteStream.WriteString(this.Notice); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Data must have been loaded; otherwise this throws.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_gift> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
