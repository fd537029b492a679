/*
 * Reads and writes a gift table keyed by the int ID, held in the static Data dictionary. Load
 * parses a uint row count and fills each row through Read. GetDicBytes serializes Data by writing
 * its count and each row's Write output. GiftPrice and TimeOfSale come in as strings and Desc as
 * an int, all stored as read.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_rechargecommongift : MsgBase {

	/// <summary>
	/// 礼包ID
	/// </summary>
	public int ID;

	/// <summary>
	/// 一级礼包内容
	/// </summary>
	public string ItemGift;

	/// <summary>
	/// 礼包价格
	/// </summary>
	public string GiftPrice;

	/// <summary>
	/// 限制购买类型
	/// </summary>
	public int BuyType;

	/// <summary>
	/// 可购买次数
	/// </summary>
	public int BuyTimes;

	/// <summary>
	/// 限时礼包可消失倒计时
	/// </summary>
	public string TimeOfSale;

	/// <summary>
	/// 特价持续时间
	/// </summary>
	public int Duration;

	/// <summary>
	/// 特价描述
	/// </summary>
	public int Desc;

	/// <summary>
	/// 礼包图标
	/// </summary>
	public string GiftPicture;

	/// <summary>
	/// 覆盖商品id用
	/// </summary>
	public string ProductId;

	public static Dictionary<int, Class_rechargecommongift> Data;
	/// <summary>
	/// Replaces Data outright on every call, so a second Load discards the first table; the
	/// capacity is set from the count so the dictionary does not have to grow during the loop.
	/// </summary>
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_rechargecommongift mClass_rechargecommongift;
		if(Count > 0){
			Data = new Dictionary<int, Class_rechargecommongift>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_rechargecommongift = new Class_rechargecommongift();
				mClass_rechargecommongift.Read(mCReader);
				if (Data.ContainsKey(mClass_rechargecommongift.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_rechargecommongift.ID + ", SheetName = " + "Class_rechargecommongift");
				}
				Data[mClass_rechargecommongift.ID] = mClass_rechargecommongift;
			}
		}else{
			Data = new Dictionary<int, Class_rechargecommongift>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	/// <summary>
	/// Ten fields follow the base data, mixing ints and strings; the order must match Write
	/// exactly, because reading a string's bytes as an int shifts every later field.
	/// </summary>
	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		ID = mCReadStream.ReadInt();
		ItemGift = mCReadStream.ReadString();
		GiftPrice = mCReadStream.ReadString();
		BuyType = mCReadStream.ReadInt();
		BuyTimes = mCReadStream.ReadInt();
		TimeOfSale = mCReadStream.ReadString();
		Duration = mCReadStream.ReadInt();
		Desc = mCReadStream.ReadInt();
		GiftPicture = mCReadStream.ReadString();
		ProductId = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteInt(ID);
		mCWriteStream.WriteString(ItemGift);
		mCWriteStream.WriteString(GiftPrice);
		mCWriteStream.WriteInt(BuyType);
		mCWriteStream.WriteInt(BuyTimes);
		mCWriteStream.WriteString(TimeOfSale);
		mCWriteStream.WriteInt(Duration);
		mCWriteStream.WriteInt(Desc);
		mCWriteStream.WriteString(GiftPicture);
		mCWriteStream.WriteString(ProductId);
	}

	/// <summary>
	/// Serializes the static table rather than this row, so it can be called on any instance once
	/// Load has set Data.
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
