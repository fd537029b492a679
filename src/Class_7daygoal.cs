/*
 * Holds one row of the seven-day goal table and a static Data lookup of all rows keyed by Id. Load
 * reads a row count from a byte buffer and calls Read once per row. GetDicBytes does the reverse:
 * it writes the count, then calls Write for each entry. Read and Write visit the fields in one
 * fixed order, so Load can read back what GetDicBytes produced.
 */
using System.Collections.Generic;
using UnityEngine;

//7天目标随机池.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_7daygoal : MsgBase
{
/// <summary>
/// 随机池目标ID
/// </summary>
	public string Id;
/// <summary>
/// 目标类型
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
/// 奖励
/// </summary>
	public Struct_Burst2Int Reward;
/// <summary>
/// 目标所属天数
/// </summary>
	public int Day;
/// <summary>
/// 目标描述
/// </summary>
	public string Desc;
/// <summary>
/// 是否需要今天达成 0.都可以 1.必须当天达成
/// </summary>
	public int MustFinishToday;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<string, Class_7daygoal> Data;

	/// <summary>
	/// Each call replaces Data with a new dictionary. A count of 0 still leaves an empty
	/// dictionary, not null.
	/// </summary>
	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<string, Class_7daygoal>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_7daygoal mClass_7daygoal = new Class_7daygoal();
				mClass_7daygoal.Read(reader);

				// A repeated Id is only logged. The assignment below keeps the later row, so two
				// rows with Id "a" leave one entry holding the second.
				if (Data.ContainsKey(mClass_7daygoal.Id))
				{
					Debug.LogError("具有相同的Key值，请修改配置：Id = " + mClass_7daygoal.Id + ", SheetName = Class_7daygoal");
				}
				Data[mClass_7daygoal.Id] = mClass_7daygoal;
			}
		}
		else
		{
			Data = new Dictionary<string, Class_7daygoal>(0);
		}
		reader.Dispose();
		reader = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);

		Id = mCReadStream.ReadString();
		Type = mCReadStream.ReadInt();
		Para1 = mCReadStream.ReadInt();
		Para2 = mCReadStream.ReadInt();
		// Reward sits behind a presence flag: Write emits 1 before the reward data, or 0 in its
		// place. Any non-zero flag makes Read expect reward data next. With 0, Reward stays null
		// on a freshly created row.
		if(mCReadStream.ReadUInt() > 0)
		{
			Reward = new Struct_Burst2Int();
			Reward.Read(mCReadStream);
		}
		Day = mCReadStream.ReadInt();
		Desc = mCReadStream.ReadString();
		MustFinishToday = mCReadStream.ReadInt();
	}
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		
		mCWriteStream.WriteString(Id);
		mCWriteStream.WriteInt(Type);
		mCWriteStream.WriteInt(Para1);
		mCWriteStream.WriteInt(Para2);
		if(Reward != null)
		{
			mCWriteStream.WriteUInt((uint)1);
			Reward.Write(mCWriteStream);
		}
		else
		{
			mCWriteStream.WriteUInt((uint)0);
		}
		mCWriteStream.WriteInt(Day);
		mCWriteStream.WriteString(Desc);
		mCWriteStream.WriteInt(MustFinishToday);
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		// Load must have set Data first, otherwise Data.Count throws.
		int dicCount = Data.Count;
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
