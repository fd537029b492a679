/*
 * Holds one row of a binary table keyed by AdId and keeps the whole table in the static Data
 * dictionary. Load reads a uint row count, then builds each row through Read. GetDicBytes walks
 * Data and calls Write on each row, producing bytes in the layout Load expects, so Read and Write
 * must keep one field order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_mapad : MsgBase {

	/// <summary>
	/// 编号
	/// </summary>
	public int AdId;

	/// <summary>
	/// 广告填写adCtrl配置表
	/// </summary>
	public int Advertisenment;

	/// <summary>
	/// 获取广告奖励
	/// </summary>
	public Struct_Burst2Int AdReward;

	/// <summary>
	/// 广告点击icon资源名
	/// </summary>
	public string Showicon;

	/// <summary>
	/// 广告时间间隔
	/// </summary>
	public int Cd;

	/// <summary>
	/// Each Load call replaces this, and every instance shares it; GetDicBytes reads it, so Load
	/// has to run first.
	/// </summary>
	public static Dictionary<int, Class_mapad> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_mapad mClass_mapad;
		if(Count > 0){
			Data = new Dictionary<int, Class_mapad>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_mapad = new Class_mapad();
				mClass_mapad.Read(mCReader);
				if (Data.ContainsKey(mClass_mapad.AdId))
				{
					Debug.LogError("具有相同的Key值，请修改配置：AdId = " + mClass_mapad.AdId + ", SheetName = " + "Class_mapad");
				}
				// Indexer assignment does not throw on a duplicate AdId: the later row replaces
				// the earlier one after the error is logged. For example, with three rows where
				// two share AdId 5, Data ends with two entries.
				Data[mClass_mapad.AdId] = mClass_mapad;
			}
		}else{
			Data = new Dictionary<int, Class_mapad>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		AdId = mCReadStream.ReadInt();
		Advertisenment = mCReadStream.ReadInt();
		// Presence flag for the optional reward: any nonzero value reads a body, and zero leaves
		// AdReward null; Write emits 1 or 0 to match.
		if (mCReadStream.ReadUInt() > 0)
		{
			AdReward = new Struct_Burst2Int();
			AdReward.Read(mCReadStream);
		}
		Showicon = mCReadStream.ReadString();
		Cd = mCReadStream.ReadInt();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteInt(AdId);
		mCWriteStream.WriteInt(Advertisenment);
		if (AdReward != null)
		{
		    mCWriteStream.WriteUInt(1);
			AdReward.Write(mCWriteStream);
		}else{
			mCWriteStream.WriteUInt(0);
		}
		mCWriteStream.WriteString(Showicon);
		mCWriteStream.WriteInt(Cd);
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
