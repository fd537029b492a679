using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds item records keyed by ID in the static Data dictionary, filled by Load from a
/// count-prefixed buffer and exported by GetDicBytes. Each record is the base fields followed by
/// thirteen values of mixed type, mostly strings and ints plus one float, Effect_Value, in the
/// order Read lists them; Write mirrors that order. Max is stored as a string rather than a bool or
/// a number, so callers must compare it as text.
/// </summary>
public class Class_item : MsgBase {
	/// <summary>
	/// 必须唯一
	/// </summary>
	public string ID;
	/// <summary>
	/// 提示
	/// </summary>
	public string Notice;
	/// <summary>
	/// 1乐币 2金币 3体力 4奖牌 5客人卡 6任务 7客人道具 8室内道具 9限定客人 10限定碎片 11挑战通行证 12座驾 13室外装饰 21基础galgame 22特殊galgame 23拼图 24鲜花 100活动代币
	/// </summary>
	public int ValueType;
	/// <summary>
	/// 值
	/// </summary>
	public int Value;
	/// <summary>
	/// 效果值1
	/// </summary>
	public float Effect_Value;
	/// <summary>
	/// 效果值2
	/// </summary>
	public int Effect_Value2;
	/// <summary>
	/// 表情资源ID
	/// </summary>
	public string Icon;
	public int Unlock_Level;
	public string QuestIcon;
	/// <summary>
	/// 图鉴ID
	/// </summary>
	public string IllustrationId;
	/// <summary>
	/// 是否有最大值
	/// </summary>
	public string Max;
	public int Type;
	/// <summary>
	/// 道具描述文本ID
	/// </summary>
	public string Desc;
	
	//字典
	public static Dictionary<string,Class_item> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			// Presizes the dictionary to the count read; with a count of 0 the else branch still
			// creates an empty dictionary, so Data is never left null after Load returns normally.
			Data = new Dictionary<string, Class_item> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_item mclass = new Class_item ();
				mclass.Read (mCReadStream);
				if(Data.ContainsKey(mclass.ID))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：ID = " + mclass.ID + ", SheetName = " + "Class_item");
				}
				Data[mclass.ID] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_item> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.ID = mCReadStream.ReadString ();
		this.Notice = mCReadStream.ReadString ();
		this.ValueType = mCReadStream.ReadInt ();
		this.Value = mCReadStream.ReadInt ();
		// Effect_Value is the only float in the record and uses ReadFloat, while Effect_Value2
		// right after it is an int; Read and Write must both keep that pairing.
		this.Effect_Value = mCReadStream.ReadFloat ();
		this.Effect_Value2 = mCReadStream.ReadInt ();
		this.Icon = mCReadStream.ReadString ();
		this.Unlock_Level = mCReadStream.ReadInt ();
		this.QuestIcon = mCReadStream.ReadString ();
		this.IllustrationId = mCReadStream.ReadString ();
		this.Max = mCReadStream.ReadString ();
		this.Type = mCReadStream.ReadInt ();
		this.Desc = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (ID);
		mCWriteStream.WriteString (Notice);
		mCWriteStream.WriteInt (ValueType);
		mCWriteStream.WriteInt (Value);
		mCWriteStream.WriteFloat (Effect_Value);
		mCWriteStream.WriteInt (Effect_Value2);
		mCWriteStream.WriteString (Icon);
		mCWriteStream.WriteInt (Unlock_Level);
		mCWriteStream.WriteString (QuestIcon);
		mCWriteStream.WriteString (IllustrationId);
		mCWriteStream.WriteString (Max);
		mCWriteStream.WriteInt (Type);
		mCWriteStream.WriteString (Desc);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		// The count comes from the live dictionary, so items added to or removed from Data at
		// runtime are reflected in the exported bytes.
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_item> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
