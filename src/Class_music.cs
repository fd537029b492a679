/*
 * Keeps a string-keyed table of rows with four string fields in the static Data, filled by Load
 * and turned back into bytes by GetDicBytes. Both rely on Read and Write, which handle one row
 * each in the same field order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_music : MsgBase {

	/// <summary>
	/// ID
	/// </summary>
	public string ID;

	/// <summary>
	/// 铃声名称
	/// </summary>
	public string MuiscName;

	/// <summary>
	/// 铃声资源名称
	/// </summary>
	public string MuiscRName;

	/// <summary>
	/// 铃声屏蔽语言类型
	/// </summary>
	public string MuiscP;

	public static Dictionary<string, Class_music> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_music mClass_music;
		if(Count > 0){
			Data = new Dictionary<string, Class_music>((int)Count);
			// Loops exactly Count times, using the count read from the head of the data; each Read
			// advances the shared reader past one row, so rows must sit back to back.
			for (uint Row = 0;Row < Count;++Row) {
				mClass_music = new Class_music();
				mClass_music.Read(mCReader);
				if (Data.ContainsKey(mClass_music.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_music.ID + ", SheetName = " + "Class_music");
				}
				Data[mClass_music.ID] = mClass_music;
			}
		}else{
			Data = new Dictionary<string, Class_music>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		ID = mCReadStream.ReadString();
		MuiscName = mCReadStream.ReadString();
		MuiscRName = mCReadStream.ReadString();
		MuiscP = mCReadStream.ReadString();
	}

	/// <summary>
	/// Mirrors Read field for field, so bytes from GetDicBytes load back into the same rows.
	/// </summary>
	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteString(ID);
		mCWriteStream.WriteString(MuiscName);
		mCWriteStream.WriteString(MuiscRName);
		mCWriteStream.WriteString(MuiscP);
	}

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
