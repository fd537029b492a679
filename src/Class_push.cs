/*
 * Loads a table of rows keyed by the string Id into the static Data; each row has a type, a time
 * string, a rate and a language string. GetDicBytes turns Data back into bytes in the layout Load
 * reads, one row at a time through Write.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_push : MsgBase {

	/// <summary>
	/// ID
	/// </summary>
	public string Id;

	/// <summary>
	/// 推送类型
	/// </summary>
	public int Push_Type;

	/// <summary>
	/// 活动时间段
	/// </summary>
	public string Push_Time;

	/// <summary>
	/// 推送概率
	/// </summary>
	public int Push_Rate;

	/// <summary>
	/// 支持语言
	/// </summary>
	public string Push_language;

	public static Dictionary<string, Class_push> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_push mClass_push;
		if(Count > 0){
			Data = new Dictionary<string, Class_push>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_push = new Class_push();
				mClass_push.Read(mCReader);
				if (Data.ContainsKey(mClass_push.Id))
				{
					Debug.LogError("具有相同的Key值，请修改配置：Id = " + mClass_push.Id + ", SheetName = " + "Class_push");
				}
				Data[mClass_push.Id] = mClass_push;
			}
		}else{
			Data = new Dictionary<string, Class_push>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	/// <summary>
	/// Reads the base data first, then five fields in the order Write emits them; Push_Rate is
	/// stored as the raw int, with no range check here.
	/// </summary>
	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		Id = mCReadStream.ReadString();
		Push_Type = mCReadStream.ReadInt();
		Push_Time = mCReadStream.ReadString();
		Push_Rate = mCReadStream.ReadInt();
		Push_language = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteString(Id);
		mCWriteStream.WriteInt(Push_Type);
		mCWriteStream.WriteString(Push_Time);
		mCWriteStream.WriteInt(Push_Rate);
		mCWriteStream.WriteString(Push_language);
	}

	/// <summary>
	/// The count is written before any row so Load can size its dictionary and know how many rows
	/// to read.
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
