/*
 * Holds the guest entries keyed by GuestId in the static Data dictionary, read from a
 * count-prefixed buffer by Load and written back by GetDicBytes. Read fills six string fields and
 * one int, Open_Degree, after the base fields, and Write emits them in exactly that order.
 * Changing either side alone shifts every value that comes after the change.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_handbookguest : MsgBase {
	/// <summary>
	/// 客人ID
	/// </summary>
	public string GuestId;
	/// <summary>
	/// 称号
	/// </summary>
	public string Title;
	/// <summary>
	/// 立绘、详情资源，用于大图详细表现客人
	/// </summary>
	public string Illustrated_Resources;
	/// <summary>
	/// 客人CG插图资源
	/// </summary>
	public string Big_Resources;
	/// <summary>
	/// 开启度
	/// </summary>
	public int Open_Degree;
	/// <summary>
	/// 客人故事章节ID
	/// </summary>
	public string StoryId;
	/// <summary>
	/// 解锁头像
	/// </summary>
	public string Unlock_headicon;
	
	//字典
	public static Dictionary<string,Class_handbookguest> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			// Sizing the dictionary to the count read avoids regrowth while the loop inserts up to
			// that many entries.
			Data = new Dictionary<string, Class_handbookguest> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_handbookguest mclass = new Class_handbookguest ();
				mclass.Read (mCReadStream);
				if(Data.ContainsKey(mclass.GuestId))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：GuestId = " + mclass.GuestId + ", SheetName = " + "Class_handbookguest");
				}
				Data[mclass.GuestId] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_handbookguest> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.GuestId = mCReadStream.ReadString ();
		this.Title = mCReadStream.ReadString ();
		this.Illustrated_Resources = mCReadStream.ReadString ();
		this.Big_Resources = mCReadStream.ReadString ();
		// Open_Degree is the one int in this record, read between Big_Resources and StoryId;
		// moving it changes the layout of every stored record.
		this.Open_Degree = mCReadStream.ReadInt ();
		this.StoryId = mCReadStream.ReadString ();
		this.Unlock_headicon = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (GuestId);
		mCWriteStream.WriteString (Title);
		mCWriteStream.WriteString (Illustrated_Resources);
		mCWriteStream.WriteString (Big_Resources);
		mCWriteStream.WriteInt (Open_Degree);
		mCWriteStream.WriteString (StoryId);
		mCWriteStream.WriteString (Unlock_headicon);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		// Counts entries after duplicates were merged, so a buffer loaded with one repeated
		// GuestId exports one fewer record than it held.
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_handbookguest> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
