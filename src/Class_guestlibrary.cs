/*
 * Holds one table of records keyed by ID in the shared static Data dictionary, filled from a byte
 * buffer and exported back to bytes. Load reads a record count, then calls Read once per record,
 * which reads the base fields before ID, Guest, Value and Special. GetDicBytes writes the count
 * and calls Write for each record in the same field order, so its output can be fed back to Load.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_guestlibrary : MsgBase {
	/// <summary>
	/// 必须唯一，客人库ID
	/// </summary>
	public string ID;
	/// <summary>
	/// 客人 ID
	/// </summary>
	public string Guest;
	/// <summary>
	/// 值
	/// </summary>
	public string Value;
	/// <summary>
	/// 特殊客人ID 0是普通客人 1是梦中情人 2 是精灵 3是英雄 4是主角，打同一客人用
	/// </summary>
	public int Special;
	
	//字典
	public static Dictionary<string,Class_guestlibrary> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_guestlibrary> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_guestlibrary mclass = new Class_guestlibrary ();
				mclass.Read (mCReadStream);
				// A repeated ID is only logged; the next line overwrites the earlier record, so
				// the last one read wins and Data may hold fewer entries than the count.
				if(Data.ContainsKey(mclass.ID))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：ID = " + mclass.ID + ", SheetName = " + "Class_guestlibrary");
				}
				Data[mclass.ID] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_guestlibrary> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.ID = mCReadStream.ReadString ();
		this.Guest = mCReadStream.ReadString ();
		this.Value = mCReadStream.ReadString ();
		this.Special = mCReadStream.ReadInt ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (ID);
		mCWriteStream.WriteString (Guest);
		mCWriteStream.WriteString (Value);
		mCWriteStream.WriteInt (Special);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_guestlibrary> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
