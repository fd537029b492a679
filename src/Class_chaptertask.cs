/*
 * Maps a chapter-task ID to a sort value and a task ID. Load fills Data from a count-prefixed
 * buffer through Read. GetDicBytes writes Data back through Write in the same three-field order.
 */
using System.Collections.Generic;
using UnityEngine;

//关卡任务集合.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_chaptertask : MsgBase
{
/// <summary>
/// 关卡任务ID
/// </summary>
	public string chaptertaskID;
/// <summary>
/// 任务序号（1主线2佛系）
/// </summary>
	public int TaskSort;
/// <summary>
/// 任务ID
/// </summary>
	public string taskID;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<string, Class_chaptertask> Data;

	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<string, Class_chaptertask>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_chaptertask mClass_chaptertask = new Class_chaptertask();
				mClass_chaptertask.Read(reader);

				// A repeated chaptertaskID is logged and the later row replaces the earlier one.
				if (Data.ContainsKey(mClass_chaptertask.chaptertaskID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：chaptertaskID = " + mClass_chaptertask.chaptertaskID + ", SheetName = Class_chaptertask");
				}
				Data[mClass_chaptertask.chaptertaskID] = mClass_chaptertask;
			}
		}
		else
		{
			Data = new Dictionary<string, Class_chaptertask>(0);
		}
		reader.Dispose();
		reader = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);

		chaptertaskID = mCReadStream.ReadString();
		// TaskSort is the int between the two strings. Read accepts any int, not only the two
		// values named in its description.
		TaskSort = mCReadStream.ReadInt();
		taskID = mCReadStream.ReadString();
	}
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		
		mCWriteStream.WriteString(chaptertaskID);
		mCWriteStream.WriteInt(TaskSort);
		mCWriteStream.WriteString(taskID);
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		// Requires Data to have been loaded first, otherwise Count throws.
		int dicCount = Data.Count;
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
