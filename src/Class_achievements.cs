/*
 * Holds one row of the achievement table and a static Data lookup keyed by ID. Load reads a row
 * count and fills Data by calling Read per row. GetDicBytes writes the count and each row's Write
 * output in the same layout. Reward is the one variable-length field: it is stored as a count
 * followed by that many reward records.
 */
using System.Collections.Generic;
using UnityEngine;

//成就.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_achievements : MsgBase
{
/// <summary>
/// 成就ID
/// </summary>
	public string ID;
/// <summary>
/// 成就等级
/// </summary>
	public int Level;
/// <summary>
/// 内容
/// </summary>
	public string Desc;
/// <summary>
/// 主题
/// </summary>
	public string Name;
/// <summary>
/// 类型:0-关卡金币达到数值,1-关卡订单数达到数值,2-关卡小费达到数值,3-关卡拆盲盒数量达到数值，
/// </summary>
	public int Type;
/// <summary>
/// 参数1
/// </summary>
	public int Para1;
/// <summary>
/// 参数2
/// </summary>
	public int Para2;
/// <summary>
/// 后续ID
/// </summary>
	public string Follow;
/// <summary>
/// 可获得钻石数量
/// </summary>
	public Struct_Burst2Int[] Reward;
/// <summary>
/// 显示类型1 显示主题描述及内容，2只显示主题，不显示描述及内容
/// </summary>
	public int ShowType;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<string, Class_achievements> Data;

	/// <summary>
	/// Data is replaced on every call. An empty table yields an empty dictionary, never null.
	/// </summary>
	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<string, Class_achievements>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_achievements mClass_achievements = new Class_achievements();
				mClass_achievements.Read(reader);

				// A duplicate ID is logged and the later row overwrites the earlier one, so Data
				// can hold fewer entries than count.
				if (Data.ContainsKey(mClass_achievements.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_achievements.ID + ", SheetName = Class_achievements");
				}
				Data[mClass_achievements.ID] = mClass_achievements;
			}
		}
		else
		{
			Data = new Dictionary<string, Class_achievements>(0);
		}
		reader.Dispose();
		reader = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);
		uint length = 0;

		ID = mCReadStream.ReadString();
		Level = mCReadStream.ReadInt();
		Desc = mCReadStream.ReadString();
		Name = mCReadStream.ReadString();
		Type = mCReadStream.ReadInt();
		Para1 = mCReadStream.ReadInt();
		Para2 = mCReadStream.ReadInt();
		Follow = mCReadStream.ReadString();
		// The reward count comes first, then that many Struct_Burst2Int records. A length of 0
		// yields an empty array rather than null.
		length = mCReadStream.ReadUInt();
		Reward = new Struct_Burst2Int[length];
		for(int i = 0; i < length; i++)
		{
			Struct_Burst2Int bList = new Struct_Burst2Int();
			bList.Read(mCReadStream);
			Reward[i] = bList;
		}
		// ShowType follows the reward records, so a wrong reward count shifts this and every later
		// read.
		ShowType = mCReadStream.ReadInt();
	}
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		uint length = 0;

		mCWriteStream.WriteString(ID);
		mCWriteStream.WriteInt(Level);
		mCWriteStream.WriteString(Desc);
		mCWriteStream.WriteString(Name);
		mCWriteStream.WriteInt(Type);
		mCWriteStream.WriteInt(Para1);
		mCWriteStream.WriteInt(Para2);
		mCWriteStream.WriteString(Follow);
		// A null Reward is written as length 0. After a round trip through Load it therefore comes
		// back as an empty array, not null.
		if(Reward != null)
		{
			length = (uint)Reward.Length;
			mCWriteStream.WriteUInt(length);
			for(int i = 0; i < length; i++)
			{
				Reward[i].Write(mCWriteStream);
			}
		}
		else
		{
			mCWriteStream.WriteUInt((uint)0);
		}
		mCWriteStream.WriteInt(ShowType);
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		// Requires Load to have run. The count written is the number of distinct IDs kept, not the
		// original row count.
		int dicCount = Data.Count;
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
