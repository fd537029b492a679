using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads medal records keyed by MedalId into the static Data dictionary and serializes them back to
/// bytes. After the base fields, each record holds MedalId, MedalName, MedalStar and TypeText, then
/// the four ints Type, Para1, Para2 and RewardExp, then four resource strings. Read and Write list
/// the fields in the same order, and the buffer must follow that order. Load replaces Data
/// wholesale, so any reference taken to the old dictionary keeps the old records.
/// </summary>
public class Class_handbookmedal : MsgBase {
	/// <summary>
	/// 图鉴奖章ID
	/// </summary>
	public string MedalId;
	public string MedalName;
	/// <summary>
	/// 奖章星级
	/// </summary>
	public int MedalStar;
	public string TypeText;
	public int Type;
	/// <summary>
	/// 参数1
	/// </summary>
	public int Para1;
	/// <summary>
	/// 参数2
	/// </summary>
	public int Para2;
	public int RewardExp;
	/// <summary>
	/// 奖章资源
	/// </summary>
	public string ResIcon;
	/// <summary>
	/// 集章盒资源
	/// </summary>
	public string ResBox;
	/// <summary>
	/// 集章盒资源
	/// </summary>
	public string ResPlace;
	/// <summary>
	/// 解锁图标
	/// </summary>
	public string UnlockIcon;
	
	//字典
	public static Dictionary<string,Class_handbookmedal> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_handbookmedal> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_handbookmedal mclass = new Class_handbookmedal ();
				mclass.Read (mCReadStream);
				// Logs a repeated MedalId but keeps loading; the assignment below then replaces
				// the first medal with this one.
				if(Data.ContainsKey(mclass.MedalId))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：MedalId = " + mclass.MedalId + ", SheetName = " + "Class_handbookmedal");
				}
				Data[mclass.MedalId] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_handbookmedal> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.MedalId = mCReadStream.ReadString ();
		this.MedalName = mCReadStream.ReadString ();
		this.MedalStar = mCReadStream.ReadInt ();
		this.TypeText = mCReadStream.ReadString ();
		// Type, Para1, Para2 and RewardExp are four consecutive ints; swapping any two in Read
		// without doing the same in Write leaves the values misassigned while the stream stays
		// aligned, so no error shows.
		this.Type = mCReadStream.ReadInt ();
		this.Para1 = mCReadStream.ReadInt ();
		this.Para2 = mCReadStream.ReadInt ();
		this.RewardExp = mCReadStream.ReadInt ();
		this.ResIcon = mCReadStream.ReadString ();
		this.ResBox = mCReadStream.ReadString ();
		this.ResPlace = mCReadStream.ReadString ();
		this.UnlockIcon = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (MedalId);
		mCWriteStream.WriteString (MedalName);
		mCWriteStream.WriteInt (MedalStar);
		mCWriteStream.WriteString (TypeText);
		mCWriteStream.WriteInt (Type);
		mCWriteStream.WriteInt (Para1);
		mCWriteStream.WriteInt (Para2);
		mCWriteStream.WriteInt (RewardExp);
		mCWriteStream.WriteString (ResIcon);
		mCWriteStream.WriteString (ResBox);
		mCWriteStream.WriteString (ResPlace);
		mCWriteStream.WriteString (UnlockIcon);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		// The count is written as a uint to match the ReadUInt in Load.
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_handbookmedal> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
