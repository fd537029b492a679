/*
 * Reads and writes a material table whose rows are keyed by the string ID, keeping the table in
 * the static Data dictionary. Load pulls a uint row count from the bytes and fills each row
 * through Read. GetDicBytes serializes Data back by writing its count and then each row's Write
 * output. Columns are stored exactly as read, as strings or ints, with no conversion here.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_material : MsgBase {

	/// <summary>
	/// 材料id
	/// </summary>
	public string ID;

	/// <summary>
	/// 材料等级
	/// </summary>
	public int MaterialLv;

	/// <summary>
	/// 最大等级
	/// </summary>
	public int MaxLevel;

	/// <summary>
	/// 材料类型_等级
	/// </summary>
	public string MaterialTypeLv;

	/// <summary>
	/// 所属工具类型
	/// </summary>
	public string ToolsType;

	/// <summary>
	/// 所属前置类型
	/// </summary>
	public string FrontType;

	/// <summary>
	/// 是否可食用
	/// </summary>
	public string Food;

	/// <summary>
	/// 材料金钱价格
	/// </summary>
	public int Price;

	/// <summary>
	/// 是否可熔炉提炼
	/// </summary>
	public string Meltable;

	/// <summary>
	/// 提炼时间
	/// </summary>
	public int MeltTime;

	/// <summary>
	/// 可否丢弃
	/// </summary>
	public int Discardable;

	/// <summary>
	/// 合材料时底板颜色
	/// </summary>
	public string ResourceName;

	/// <summary>
	/// 制作工匠卡片时底板颜色
	/// </summary>
	public string ResourceName1;

	/// <summary>
	/// 顾客点单描述
	/// </summary>
	public string CustomerOrder;

	/// <summary>
	/// 是否需要特殊显示
	/// </summary>
	public int IsPositionRes;

	public static Dictionary<string, Class_material> Data;
	/// <summary>
	/// Duplicate IDs are logged and then overwritten, so the last row with a given ID wins; string
	/// keys compare case-sensitively under the default comparer.
	/// </summary>
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_material mClass_material;
		if(Count > 0){
			Data = new Dictionary<string, Class_material>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_material = new Class_material();
				mClass_material.Read(mCReader);
				if (Data.ContainsKey(mClass_material.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_material.ID + ", SheetName = " + "Class_material");
				}
				Data[mClass_material.ID] = mClass_material;
			}
		}else{
			Data = new Dictionary<string, Class_material>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	/// <summary>
	/// Fifteen fields follow the base data in a fixed order with strings and ints mixed, so
	/// swapping two lines here without the same swap in Write misreads every field after them.
	/// </summary>
	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		ID = mCReadStream.ReadString();
		MaterialLv = mCReadStream.ReadInt();
		MaxLevel = mCReadStream.ReadInt();
		MaterialTypeLv = mCReadStream.ReadString();
		ToolsType = mCReadStream.ReadString();
		FrontType = mCReadStream.ReadString();
		Food = mCReadStream.ReadString();
		Price = mCReadStream.ReadInt();
		Meltable = mCReadStream.ReadString();
		MeltTime = mCReadStream.ReadInt();
		Discardable = mCReadStream.ReadInt();
		ResourceName = mCReadStream.ReadString();
		ResourceName1 = mCReadStream.ReadString();
		CustomerOrder = mCReadStream.ReadString();
		IsPositionRes = mCReadStream.ReadInt();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteString(ID);
		mCWriteStream.WriteInt(MaterialLv);
		mCWriteStream.WriteInt(MaxLevel);
		mCWriteStream.WriteString(MaterialTypeLv);
		mCWriteStream.WriteString(ToolsType);
		mCWriteStream.WriteString(FrontType);
		mCWriteStream.WriteString(Food);
		mCWriteStream.WriteInt(Price);
		mCWriteStream.WriteString(Meltable);
		mCWriteStream.WriteInt(MeltTime);
		mCWriteStream.WriteInt(Discardable);
		mCWriteStream.WriteString(ResourceName);
		mCWriteStream.WriteString(ResourceName1);
		mCWriteStream.WriteString(CustomerOrder);
		mCWriteStream.WriteInt(IsPositionRes);
	}

	/// <summary>
	/// Writes only the static Data, not this instance, so an instance made just to call this still
	/// serializes the whole loaded table; if no Load has set Data, Data.Count throws
	/// NullReferenceException.
	/// </summary>
	public override byte[] GetDicBytes(){ // 写入
		CWriteStream mCWriteStream = new CWriteStream();
		int Count = Data.Count;
		mCWriteStream.WriteUInt((uint)Count);
 		foreach(var item in Data){
			item.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}

}
