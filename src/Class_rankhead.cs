/*
 * Stores a table that maps HeadID strings to rows with one Name string, in the static Data. Load
 * reads a uint count and that many rows, and GetDicBytes writes them back with the same field
 * order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_rankhead : MsgBase {

	/// <summary>
	/// ID
	/// </summary>
	public string HeadID;

	/// <summary>
	/// 文本名
	/// </summary>
	public string Name;

	public static Dictionary<string, Class_rankhead> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_rankhead mClass_rankhead;
		if(Count > 0){
			Data = new Dictionary<string, Class_rankhead>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_rankhead = new Class_rankhead();
				mClass_rankhead.Read(mCReader);
				// Duplicate HeadID rows are reported through the Unity log but still stored, the
				// later row replacing the earlier one.
				if (Data.ContainsKey(mClass_rankhead.HeadID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：HeadID = " + mClass_rankhead.HeadID + ", SheetName = " + "Class_rankhead");
				}
				Data[mClass_rankhead.HeadID] = mClass_rankhead;
			}
		}else{
			Data = new Dictionary<string, Class_rankhead>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		HeadID = mCReadStream.ReadString();
		Name = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteString(HeadID);
		mCWriteStream.WriteString(Name);
	}

	/// <summary>
	/// The output holds the count plus one row per Data entry, so rows dropped as duplicates during
	/// Load are missing from these bytes too.
	/// </summary>
	public override byte[] GetDicBytes(){ // 写入
		CWriteStream mCWriteStream = new CWriteStream();
		int Count = Data.Count;
		mCWriteStream.WriteUInt((uint)Count);
 		foreach(var item in Data){
			item.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}

}
