/*
 * Maps each int AdId to its reward row. Load reads a count and that many rows into Data, and
 * GetDicBytes writes Data back in the same count-then-rows layout.
 */
using System.Collections.Generic;
using UnityEngine;

//点击广告获得的奖励.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_advertisement : MsgBase
{
/// <summary>
/// 点击广告ID
/// </summary>
	public int AdId;
/// <summary>
/// 奖励
/// </summary>
	public Struct_Burst2Int AdReward;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<int, Class_advertisement> Data;

	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<int, Class_advertisement>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_advertisement mClass_advertisement = new Class_advertisement();
				mClass_advertisement.Read(reader);

				// A repeated AdId is logged, and the later row replaces the earlier one.
				if (Data.ContainsKey(mClass_advertisement.AdId))
				{
					Debug.LogError("具有相同的Key值，请修改配置：AdId = " + mClass_advertisement.AdId + ", SheetName = Class_advertisement");
				}
				Data[mClass_advertisement.AdId] = mClass_advertisement;
			}
		}
		else
		{
			Data = new Dictionary<int, Class_advertisement>(0);
		}
		reader.Dispose();
		reader = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);

		AdId = mCReadStream.ReadInt();
		// A non-zero flag means a reward record follows. With 0 there is none, and AdReward stays
		// null on a new row.
		if(mCReadStream.ReadUInt() > 0)
		{
			AdReward = new Struct_Burst2Int();
			AdReward.Read(mCReadStream);
		}
	}
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		
		mCWriteStream.WriteInt(AdId);
		if(AdReward != null)
		{
			mCWriteStream.WriteUInt((uint)1);
			AdReward.Write(mCWriteStream);
		}
		else
		{
			mCWriteStream.WriteUInt((uint)0);
		}
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		// Requires Load to have run first. If duplicates were dropped, this count is lower than
		// the count originally loaded.
		int dicCount = Data.Count;
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
