/*
 * Maps a combo scene key to the scene name played at combo start and the effect shown at combo
 * end. Load builds Data from a count-prefixed buffer through Read, and GetDicBytes writes it back
 * through Write.
 */
using System.Collections.Generic;
using UnityEngine;

//连击开场设置.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_comboscene : MsgBase
{
/// <summary>
/// 连击场次
/// </summary>
	public string SceneNum;
/// <summary>
/// 连击开场动画（场景名）
/// </summary>
	public string ComboScene;
/// <summary>
/// 连击结束特效
/// </summary>
	public string ComboEnd;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<string, Class_comboscene> Data;

	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<string, Class_comboscene>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_comboscene mClass_comboscene = new Class_comboscene();
				mClass_comboscene.Read(reader);

				// A repeated SceneNum is logged, and the later row is the one kept.
				if (Data.ContainsKey(mClass_comboscene.SceneNum))
				{
					Debug.LogError("具有相同的Key值，请修改配置：SceneNum = " + mClass_comboscene.SceneNum + ", SheetName = Class_comboscene");
				}
				Data[mClass_comboscene.SceneNum] = mClass_comboscene;
			}
		}
		else
		{
			Data = new Dictionary<string, Class_comboscene>(0);
		}
		reader.Dispose();
		reader = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);

		// SceneNum is a string key even though it reads like a number. Lookups must use its exact
		// text, so "3" and "03" are different keys.
		SceneNum = mCReadStream.ReadString();
		ComboScene = mCReadStream.ReadString();
		ComboEnd = mCReadStream.ReadString();
	}
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		
		mCWriteStream.WriteString(SceneNum);
		mCWriteStream.WriteString(ComboScene);
		mCWriteStream.WriteString(ComboEnd);
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		int dicCount = Data.Count;
		// Requires Data to be loaded before this runs.
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
