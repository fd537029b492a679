/*
 * Keeps rows of the music control table keyed by ControlMusicID, each as five strings naming a
 * theme, a track and its start music. Load builds Data from a count-prefixed buffer by calling
 * Read per row. GetDicBytes writes Data back through Write in the same order.
 */
using System.Collections.Generic;
using UnityEngine;

//控制音乐.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_controlmusic : MsgBase
{
/// <summary>
/// 关卡ID
/// </summary>
	public string ControlMusicID;
/// <summary>
/// 主题名称
/// </summary>
	public string ThemeName;
/// <summary>
/// 音乐名称
/// </summary>
	public string MuiscName;
/// <summary>
/// 开始音乐
/// </summary>
	public string StartMusic;
/// <summary>
/// 开始音乐标签
/// </summary>
	public string StartMusicBanks;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<string, Class_controlmusic> Data;

	/// <summary>
	/// Each call installs a new dictionary. An empty buffer count leaves it empty, not null.
	/// </summary>
	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<string, Class_controlmusic>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_controlmusic mClass_controlmusic = new Class_controlmusic();
				mClass_controlmusic.Read(reader);

				// Duplicate IDs are logged, and the later row overwrites the earlier one.
				if (Data.ContainsKey(mClass_controlmusic.ControlMusicID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ControlMusicID = " + mClass_controlmusic.ControlMusicID + ", SheetName = Class_controlmusic");
				}
				Data[mClass_controlmusic.ControlMusicID] = mClass_controlmusic;
			}
		}
		else
		{
			Data = new Dictionary<string, Class_controlmusic>(0);
		}
		reader.Dispose();
		reader = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);

		// All five fields are strings read in the order Write emits them. Field names such as
		// MuiscName stay as they are, since only their position in the stream matters.
		ControlMusicID = mCReadStream.ReadString();
		ThemeName = mCReadStream.ReadString();
		MuiscName = mCReadStream.ReadString();
		StartMusic = mCReadStream.ReadString();
		StartMusicBanks = mCReadStream.ReadString();
	}
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		
		mCWriteStream.WriteString(ControlMusicID);
		mCWriteStream.WriteString(ThemeName);
		mCWriteStream.WriteString(MuiscName);
		mCWriteStream.WriteString(StartMusic);
		mCWriteStream.WriteString(StartMusicBanks);
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		// Requires Load to have run first.
		int dicCount = Data.Count;
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
