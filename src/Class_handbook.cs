/*
 * Keeps level records keyed by the Level string in the static Data dictionary, loaded from bytes
 * by Load and exported by GetDicBytes. After the base fields, each record is read and written as
 * Level, LevelName, the two ints LevelExp and LevelGift, then three strings, and both directions
 * must follow that order. Although Level holds a level, the key is a string, so lookups must use
 * the same text as the stored data; for example "3" and "03" are different keys, and the int 3
 * cannot be used.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_handbook : MsgBase {
	/// <summary>
	/// 等级
	/// </summary>
	public string Level;
	/// <summary>
	/// 等级名称
	/// </summary>
	public string LevelName;
	/// <summary>
	/// 需求经验
	/// </summary>
	public int LevelExp;
	/// <summary>
	/// 升级有乐币值
	/// </summary>
	public int LevelGift;
	/// <summary>
	/// 玩家角色资源
	/// </summary>
	public string RoleRes;
	/// <summary>
	/// 称号领取文本ID
	/// </summary>
	public string LangugeTitleId;
	/// <summary>
	/// 冰激凌店等级衔接语言ID
	/// </summary>
	public string LangugeId;
	
	//字典
	public static Dictionary<string,Class_handbook> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_handbook> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_handbook mclass = new Class_handbook ();
				mclass.Read (mCReadStream);
				if(Data.ContainsKey(mclass.Level))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：Level = " + mclass.Level + ", SheetName = " + "Class_handbook");
				}
				Data[mclass.Level] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_handbook> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.Level = mCReadStream.ReadString ();
		this.LevelName = mCReadStream.ReadString ();
		this.LevelExp = mCReadStream.ReadInt ();
		this.LevelGift = mCReadStream.ReadInt ();
		this.RoleRes = mCReadStream.ReadString ();
		this.LangugeTitleId = mCReadStream.ReadString ();
		this.LangugeId = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (Level);
		mCWriteStream.WriteString (LevelName);
		mCWriteStream.WriteInt (LevelExp);
		mCWriteStream.WriteInt (LevelGift);
		mCWriteStream.WriteString (RoleRes);
		mCWriteStream.WriteString (LangugeTitleId);
		mCWriteStream.WriteString (LangugeId);
	}

	/// <summary>
	/// Reads the static Data, so Load must have run first; otherwise Data is null and Data.Count
	/// throws NullReferenceException. Every instance returns the same bytes.
	/// </summary>
	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_handbook> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
