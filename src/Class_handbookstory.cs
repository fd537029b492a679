using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds chapter records keyed by the string MapIconId in the static Data dictionary, loaded by
/// Load and exported by GetDicBytes. After the base fields, each record holds ChapterId, four story
/// id and icon pairs, one special story id with two icons, and two photo names, so ints and strings
/// alternate in the stream. Read and Write must stay in step field by field. A round trip through
/// Load and then GetDicBytes reproduces the records, but not necessarily their order, because
/// export follows the dictionary's enumeration.
/// </summary>
public class Class_handbookstory : MsgBase {
	/// <summary>
	/// 表ID
	/// </summary>
	public string MapIconId;
	/// <summary>
	/// 章节ID
	/// </summary>
	public int ChapterId;
	/// <summary>
	/// 情节ID1
	/// </summary>
	public int StoryId1;
	/// <summary>
	/// 图标ID1
	/// </summary>
	public string StoryIcon1;
	/// <summary>
	/// 情节ID2
	/// </summary>
	public int StoryId2;
	/// <summary>
	/// 图标ID2
	/// </summary>
	public string StoryIcon2;
	/// <summary>
	/// 情节ID3
	/// </summary>
	public int StoryId3;
	/// <summary>
	/// 图标ID3
	/// </summary>
	public string StoryIcon3;
	/// <summary>
	/// 情节ID4
	/// </summary>
	public int StoryId4;
	/// <summary>
	/// 图标ID4
	/// </summary>
	public string StoryIcon4;
	/// <summary>
	/// 特殊情节ID1
	/// </summary>
	public int SpecialStoryId;
	/// <summary>
	/// 特殊情节图标ID1
	/// </summary>
	public string SpecialStoryIcon;
	/// <summary>
	/// 特殊情节图标ID2
	/// </summary>
	public string SpecialStoryIcon2;
	/// <summary>
	/// 章节未解锁封面图片
	/// </summary>
	public string InitialPhoto;
	/// <summary>
	/// 章节已解锁封面图片
	/// </summary>
	public string OpenPhoto;
	
	//字典
	public static Dictionary<string,Class_handbookstory> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_handbookstory> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_handbookstory mclass = new Class_handbookstory ();
				mclass.Read (mCReadStream);
				// The key is MapIconId, not ChapterId, so two records may share a ChapterId
				// without any log; only a repeated MapIconId is reported and overwritten.
				if(Data.ContainsKey(mclass.MapIconId))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：MapIconId = " + mclass.MapIconId + ", SheetName = " + "Class_handbookstory");
				}
				Data[mclass.MapIconId] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_handbookstory> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.MapIconId = mCReadStream.ReadString ();
		this.ChapterId = mCReadStream.ReadInt ();
		// Each of the four story slots is stored as an int id followed by a string icon; the
		// numbered fields are separate members, so adding a fifth slot means new fields here, in
		// Write and in the stored data.
		this.StoryId1 = mCReadStream.ReadInt ();
		this.StoryIcon1 = mCReadStream.ReadString ();
		this.StoryId2 = mCReadStream.ReadInt ();
		this.StoryIcon2 = mCReadStream.ReadString ();
		this.StoryId3 = mCReadStream.ReadInt ();
		this.StoryIcon3 = mCReadStream.ReadString ();
		this.StoryId4 = mCReadStream.ReadInt ();
		this.StoryIcon4 = mCReadStream.ReadString ();
		// The special slot differs from the four numbered ones: it is one int id followed by two
		// icon strings.
		this.SpecialStoryId = mCReadStream.ReadInt ();
		this.SpecialStoryIcon = mCReadStream.ReadString ();
		this.SpecialStoryIcon2 = mCReadStream.ReadString ();
		this.InitialPhoto = mCReadStream.ReadString ();
		this.OpenPhoto = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (MapIconId);
		mCWriteStream.WriteInt (ChapterId);
		mCWriteStream.WriteInt (StoryId1);
		mCWriteStream.WriteString (StoryIcon1);
		mCWriteStream.WriteInt (StoryId2);
		mCWriteStream.WriteString (StoryIcon2);
		mCWriteStream.WriteInt (StoryId3);
		mCWriteStream.WriteString (StoryIcon3);
		mCWriteStream.WriteInt (StoryId4);
		mCWriteStream.WriteString (StoryIcon4);
		mCWriteStream.WriteInt (SpecialStoryId);
		mCWriteStream.WriteString (SpecialStoryIcon);
		mCWriteStream.WriteString (SpecialStoryIcon2);
		mCWriteStream.WriteString (InitialPhoto);
		mCWriteStream.WriteString (OpenPhoto);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		// Requires Data from an earlier Load; if Load read a count of zero it left an empty
		// dictionary, and this writes just the count 0.
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_handbookstory> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
