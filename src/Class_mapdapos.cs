/*
 * Loads and saves a table of rows keyed by the int Id, each holding Chapterid, Mapid and a Pos
 * string. Load reads a uint count and that many rows via Read into the static Data, and
 * GetDicBytes writes Data.Count and each row via Write in the same layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_mapdapos : MsgBase {

	/// <summary>
	/// ID
	/// </summary>
	public int Id;

	/// <summary>
	/// 章节ID
	/// </summary>
	public int Chapterid;

	/// <summary>
	/// 地图ID
	/// </summary>
	public int Mapid;

	/// <summary>
	/// 位置
	/// </summary>
	public string Pos;

	public static Dictionary<int, Class_mapdapos> Data;
	/// <summary>
	/// Each call builds a fresh dictionary, so rows from an earlier Load are dropped rather than
	/// merged; a zero count yields an empty Data rather than null.
	/// </summary>
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_mapdapos mClass_mapdapos;
		if(Count > 0){
			Data = new Dictionary<int, Class_mapdapos>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_mapdapos = new Class_mapdapos();
				mClass_mapdapos.Read(mCReader);
				if (Data.ContainsKey(mClass_mapdapos.Id))
				{
					Debug.LogError("具有相同的Key值，请修改配置：Id = " + mClass_mapdapos.Id + ", SheetName = " + "Class_mapdapos");
				}
				Data[mClass_mapdapos.Id] = mClass_mapdapos;
			}
		}else{
			Data = new Dictionary<int, Class_mapdapos>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	/// <summary>
	/// Field order here must match Write exactly, since the stream carries no field names.
	/// </summary>
	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		Id = mCReadStream.ReadInt();
		Chapterid = mCReadStream.ReadInt();
		Mapid = mCReadStream.ReadInt();
		Pos = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteInt(Id);
		mCWriteStream.WriteInt(Chapterid);
		mCWriteStream.WriteInt(Mapid);
		mCWriteStream.WriteString(Pos);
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
