/*
 * Keeps a table of rows keyed by the string ID in the static Data, each row holding TaskId,
 * HighScore, two int parameters and a RankGift string. Load reads a uint row count and that many
 * rows, and GetDicBytes writes Data back in the same layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_race : MsgBase {

	/// <summary>
	/// ID
	/// </summary>
	public string ID;

	/// <summary>
	/// TaskId
	/// </summary>
	public string TaskId;

	/// <summary>
	/// 首次最高分要求
	/// </summary>
	public int HighScore;

	/// <summary>
	/// 参数1
	/// </summary>
	public int Rankscoreparm1;

	/// <summary>
	/// 参数2
	/// </summary>
	public int Rankscoreparm2;

	/// <summary>
	/// 达到最高分获得钻石奖励
	/// </summary>
	public string RankGift;

	public static Dictionary<string, Class_race> Data;
	/// <summary>
	/// The reader is disposed after the loop and the local cleared; rows already built stay in Data
	/// because their fields were filled during Read.
	/// </summary>
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_race mClass_race;
		if(Count > 0){
			Data = new Dictionary<string, Class_race>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_race = new Class_race();
				mClass_race.Read(mCReader);
				if (Data.ContainsKey(mClass_race.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_race.ID + ", SheetName = " + "Class_race");
				}
				Data[mClass_race.ID] = mClass_race;
			}
		}else{
			Data = new Dictionary<string, Class_race>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	/// <summary>
	/// HighScore, Rankscoreparm1 and Rankscoreparm2 are three ints in a row, so any reordering here
	/// must be copied to Write, or their values swap with no error.
	/// </summary>
	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		ID = mCReadStream.ReadString();
		TaskId = mCReadStream.ReadString();
		HighScore = mCReadStream.ReadInt();
		Rankscoreparm1 = mCReadStream.ReadInt();
		Rankscoreparm2 = mCReadStream.ReadInt();
		RankGift = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteString(ID);
		mCWriteStream.WriteString(TaskId);
		mCWriteStream.WriteInt(HighScore);
		mCWriteStream.WriteInt(Rankscoreparm1);
		mCWriteStream.WriteInt(Rankscoreparm2);
		mCWriteStream.WriteString(RankGift);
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
