/*
 * Loads and saves a table of rows keyed by the int ID, kept in the static Data dictionary. Load
 * reads a uint row count and fills rows through Read, and GetDicBytes writes the count and every
 * row through Write in the same layout. The optional FirstRechargeRate comes after a uint presence
 * flag, and ItemType, BuyType and BuyTimes are kept as raw ints with no checks here.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Class_rechargeitem : MsgBase {

	/// <summary>
	/// 目标配置ID
	/// </summary>
	public int ID;

	/// <summary>
	/// 物品类型（1：礼包   2：钻石    3：首充   4：紫钻抽奖）
	/// </summary>
	public int ItemType;

	/// <summary>
	/// 物品内容（礼包ID）
	/// </summary>
	public string ItemContent;

	/// <summary>
	/// 独立随机系列（同系列概率求和为100%，两个系列即有两组物品随机）
	/// </summary>
	public string Random;

	/// <summary>
	/// 物品同钻额首充额度（万元:钻石数）
	/// </summary>
	public Struct_Burst2Int FirstRechargeRate;

	/// <summary>
	/// 限制购买类型（1：卡充值一次后直到再下一次充值前可以重复购买 ，0：终身限购，大于等于2：限制购买次数）
	/// </summary>
	public int BuyType;

	/// <summary>
	/// 可购买次数
	/// </summary>
	public int BuyTimes;

	/// <summary>
	/// 图标
	/// </summary>
	public string ItemIcon;

	/// <summary>
	/// 最后一级礼包说明
	/// </summary>
	public string Notice;

	/// <summary>
	/// 最后一级礼包内容说明
	/// </summary>
	public string ItemIntroduction;

	/// <summary>
	/// All instances share this, and each Load replaces it; GetDicBytes throws
	/// NullReferenceException if it runs before any Load has set it.
	/// </summary>
	public static Dictionary<int, Class_rechargeitem> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_rechargeitem mClass_rechargeitem;
		if(Count > 0){
			Data = new Dictionary<int, Class_rechargeitem>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_rechargeitem = new Class_rechargeitem();
				mClass_rechargeitem.Read(mCReader);
				if (Data.ContainsKey(mClass_rechargeitem.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_rechargeitem.ID + ", SheetName = " + "Class_rechargeitem");
				}
				Data[mClass_rechargeitem.ID] = mClass_rechargeitem;
			}
		}else{
			Data = new Dictionary<int, Class_rechargeitem>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		ID = mCReadStream.ReadInt();
		ItemType = mCReadStream.ReadInt();
		ItemContent = mCReadStream.ReadString();
		Random = mCReadStream.ReadString();
		// Flag before FirstRechargeRate: zero leaves the field null, and any nonzero value reads
		// one Struct_Burst2Int body.
		if (mCReadStream.ReadUInt() > 0)
		{
			FirstRechargeRate = new Struct_Burst2Int();
			FirstRechargeRate.Read(mCReadStream);
		}
		// BuyType and BuyTimes are read as plain ints; nothing here checks their values, so their
		// meaning is left to callers.
		BuyType = mCReadStream.ReadInt();
		BuyTimes = mCReadStream.ReadInt();
		ItemIcon = mCReadStream.ReadString();
		Notice = mCReadStream.ReadString();
		ItemIntroduction = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteInt(ID);
		mCWriteStream.WriteInt(ItemType);
		mCWriteStream.WriteString(ItemContent);
		mCWriteStream.WriteString(Random);
		// Writes flag 1 and the body when the value is present and flag 0 alone when it is null,
		// so a null FirstRechargeRate loads back as null.
		if (FirstRechargeRate != null)
		{
		    mCWriteStream.WriteUInt(1);
			FirstRechargeRate.Write(mCWriteStream);
		}else{
			mCWriteStream.WriteUInt(0);
		}
		mCWriteStream.WriteInt(BuyType);
		mCWriteStream.WriteInt(BuyTimes);
		mCWriteStream.WriteString(ItemIcon);
		mCWriteStream.WriteString(Notice);
		mCWriteStream.WriteString(ItemIntroduction);
	}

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
