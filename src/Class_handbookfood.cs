/*
 * Loads food entries keyed by Id into the static Data dictionary and writes them back out; each
 * entry is the base fields followed by the strings Id, Icon and Name. Load must run before
 * GetDicBytes, which writes the entry count and then every entry in the dictionary's enumeration
 * order, so the output order need not match the input order.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_handbookfood : MsgBase {
	/// <summary>
	/// ID
	/// </summary>
	public string Id;
	/// <summary>
	/// 表情资源ID
	/// </summary>
	public string Icon;
	/// <summary>
	/// 名称
	/// </summary>
	public string Name;
	
	//字典
	public static Dictionary<string,Class_handbookfood> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_handbookfood> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_handbookfood mclass = new Class_handbookfood ();
				mclass.Read (mCReadStream);
				// Duplicate Ids are logged, and the later entry then replaces the earlier one;
				// with ids a, b, a and a count of 3, Data ends with two entries.
				if(Data.ContainsKey(mclass.Id))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：Id = " + mclass.Id + ", SheetName = " + "Class_handbookfood");
				}
				Data[mclass.Id] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_handbookfood> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.Id = mCReadStream.ReadString ();
		this.Icon = mCReadStream.ReadString ();
		this.Name = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (Id);
		mCWriteStream.WriteString (Icon);
		mCWriteStream.WriteString (Name);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_handbookfood> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
