/*
 * Loads text entries keyed by ID, each holding an English and a Chinese string, into the static
 * Data dictionary, and exports them back in the same count-then-records layout. Read and Write
 * handle the base fields first and then the three strings in the same order. Adding a language
 * means adding a field to both methods at the same position and to the stored data.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_language : MsgBase {
	/// <summary>
	/// 必须唯一
	/// </summary>
	public string ID;
	
	/// <summary>
	/// 英语
	/// </summary>
	public string English;
	
	/// <summary>
	/// 中文
	/// </summary>
	public string Chinese;
	
	//字典
	public static Dictionary<string,Class_language> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_language> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_language mclass = new Class_language ();
				mclass.Read (mCReadStream);
				// A repeated ID logs an error and then replaces the earlier text, so the last
				// entry for an ID is the one looked up.
				if(Data.ContainsKey(mclass.ID))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：ID = " + mclass.ID + ", SheetName = " + "Class_language");
				}
				Data[mclass.ID] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_language> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.ID = mCReadStream.ReadString ();
		this.English = mCReadStream.ReadString ();
		this.Chinese = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (ID);
		mCWriteStream.WriteString (English);
		mCWriteStream.WriteString (Chinese);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_language> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
