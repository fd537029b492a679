/*
 * Reads and writes a table of rows keyed by the int Id, kept in the static Data dictionary. Load
 * takes a leading uint count and builds that many rows through Read. GetDicBytes writes the count
 * of Data and then each row through Write. StratNum, Originalprice and Discountprice arrive as
 * strings and are stored unparsed.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_piggybank : MsgBase {

	/// <summary>
	/// 钻石储蓄罐ID
	/// </summary>
	public int Id;

	/// <summary>
	/// 启动程序次数
	/// </summary>
	public string StratNum;

	/// <summary>
	/// 每次激活增加钻石数
	/// </summary>
	public int Diamondincrease;

	/// <summary>
	/// 激活后可获得钻石上限
	/// </summary>
	public int Maxdiamond;

	/// <summary>
	/// 区最高金额
	/// </summary>
	public string Originalprice;

	/// <summary>
	/// 区间最低金额
	/// </summary>
	public string Discountprice;

	/// <summary>
	/// 储蓄罐推送对应ProductId
	/// </summary>
	public string productid;

	public static Dictionary<int, Class_piggybank> Data;
	/// <summary>
	/// A zero count takes the else branch and gives an empty dictionary, so after any Load callers
	/// can look up keys without a null check.
	/// </summary>
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_piggybank mClass_piggybank;
		if(Count > 0){
			Data = new Dictionary<int, Class_piggybank>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_piggybank = new Class_piggybank();
				mClass_piggybank.Read(mCReader);
				if (Data.ContainsKey(mClass_piggybank.Id))
				{
					Debug.LogError("具有相同的Key值，请修改配置：Id = " + mClass_piggybank.Id + ", SheetName = " + "Class_piggybank");
				}
				// Overwrites on a duplicate Id: for rows with Id 1, 2, 1, Data holds two entries
				// and Id 1 points at the third row.
				Data[mClass_piggybank.Id] = mClass_piggybank;
			}
		}else{
			Data = new Dictionary<int, Class_piggybank>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		Id = mCReadStream.ReadInt();
		StratNum = mCReadStream.ReadString();
		Diamondincrease = mCReadStream.ReadInt();
		Maxdiamond = mCReadStream.ReadInt();
		Originalprice = mCReadStream.ReadString();
		Discountprice = mCReadStream.ReadString();
		productid = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteInt(Id);
		mCWriteStream.WriteString(StratNum);
		mCWriteStream.WriteInt(Diamondincrease);
		mCWriteStream.WriteInt(Maxdiamond);
		mCWriteStream.WriteString(Originalprice);
		mCWriteStream.WriteString(Discountprice);
		mCWriteStream.WriteString(productid);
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
