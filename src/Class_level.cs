using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads level records keyed by the int Level into the static Data dictionary and writes them back.
/// Each record holds Level, Exp and ApMaxIncrease, then a length-prefixed array of Struct_Burst2Int
/// rewards, then ApRecover. Read and Write both hand each reward to the struct's own Read and
/// Write, so the struct's layout is part of this record's layout.
/// </summary>
public class Class_level : MsgBase {
	/// <summary>
	/// 等级
	/// </summary>
	public int Level;
	/// <summary>
	/// 经验
	/// </summary>
	public int Exp;
	/// <summary>
	/// 体力上限提升
	/// </summary>
	public int ApMaxIncrease;
	/// <summary>
	/// 升级奖励
	/// </summary>
	public Struct_Burst2Int[] Reward;
	/// <summary>
	/// 体力补充数
	/// </summary>
	public int ApRecover;
	
	//字典
	public static Dictionary<int,Class_level> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<int, Class_level> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_level mclass = new Class_level ();
				mclass.Read (mCReadStream);
				if(Data.ContainsKey(mclass.Level))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：Level = " + mclass.Level + ", SheetName = " + "Class_level");
				}
				Data[mclass.Level] = mclass;
			}

		} else {

			Data = new Dictionary<int, Class_level> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		uint Reward_Len = 0;
		this.Level = mCReadStream.ReadInt ();
		this.Exp = mCReadStream.ReadInt ();
		this.ApMaxIncrease = mCReadStream.ReadInt ();
		// The uint length decides how many structs follow; a length of 0 yields an empty array,
		// never null, so code reading Reward after Load need not check for null.
		Reward_Len = mCReadStream.ReadUInt ();
		Reward = new Struct_Burst2Int[Reward_Len];
		for (int i = 0; i <  Reward_Len; i++) {
			Struct_Burst2Int Reward_Temp = new Struct_Burst2Int ();
			Reward_Temp.Read(mCReadStream);
			Reward [i] = Reward_Temp;
		}
		this.ApRecover = mCReadStream.ReadInt ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		uint Reward_Len = 0;
		mCWriteStream.WriteInt (Level);
		mCWriteStream.WriteInt (Exp);
		mCWriteStream.WriteInt (ApMaxIncrease);
		// A null Reward is written as length 0, so a null array becomes an empty one after a Write
		// and then a Read; for example, a record with Reward null reloads with Reward.Length 0.
		if (Reward != null) {
			Reward_Len = (uint) Reward.Length;
			mCWriteStream.WriteUInt (Reward_Len);
			for (int i = 0; i < Reward_Len; i++) {
				Reward [i].Write (mCWriteStream);
			}
		} else {
			mCWriteStream.WriteUInt (0);
		}
		mCWriteStream.WriteInt (ApRecover);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<int, Class_level> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
