/*
 * Loads requirement records keyed by ID into the static Data dictionary from a count-prefixed byte
 * buffer and exports them back in the same layout. Load replaces Data on every call and creates an
 * empty dictionary when the count is zero. Read and Write must keep the same field order, base
 * fields first, or every later record is misread.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_guestrequirement : MsgBase {
	/// <summary>
	/// 必须唯一，客人需求ID
	/// </summary>
	public string ID;
	/// <summary>
	/// 需求类型 1-喜欢城区，2-喜欢乡村，3-喜欢海边，4-喜欢山景，5-温度，6-讨厌
	/// </summary>
	public string Requirement;
	/// <summary>
	/// 值
	/// </summary>
	public string Value;
	
	//字典
	public static Dictionary<string,Class_guestrequirement> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			// The uint count is cast to int for the capacity; a count above int.MaxValue wraps to
			// a negative number, and the Dictionary constructor then throws
			// ArgumentOutOfRangeException.
			Data = new Dictionary<string, Class_guestrequirement> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_guestrequirement mclass = new Class_guestrequirement ();
				mclass.Read (mCReadStream);
				if(Data.ContainsKey(mclass.ID))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：ID = " + mclass.ID + ", SheetName = " + "Class_guestrequirement");
				}
				Data[mclass.ID] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_guestrequirement> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.ID = mCReadStream.ReadString ();
		this.Requirement = mCReadStream.ReadString ();
		this.Value = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (ID);
		mCWriteStream.WriteString (Requirement);
		mCWriteStream.WriteString (Value);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_guestrequirement> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
