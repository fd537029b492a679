/*
 * Holds a recharge table keyed by the int ID in the static Data dictionary, where each row may
 * carry two optional Struct_Burst2Int values. Load reads a uint row count and builds rows through
 * Read, and GetDicBytes writes the count and each row through Write. Each optional value comes
 * after a uint flag, so Read and Write must agree on both field order and flag placement.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_rechargeinfo : MsgBase {

	/// <summary>
	/// 目标配置ID
	/// </summary>
	public int ID;

	/// <summary>
	/// 基础钻石数量（不包括赠送钻石）
	/// </summary>
	public Struct_Burst2Int DiamondsNum;

	/// <summary>
	/// 首次充值当前选项充值额度
	/// </summary>
	public int FirstRecharge;

	/// <summary>
	/// 同钻额首充额度配置
	/// </summary>
	public int FirstRechargeRate;

	/// <summary>
	/// 当前所需充值额度
	/// </summary>
	public string DiamondsPrice;

	/// <summary>
	/// 打折力度
	/// </summary>
	public float DiamondsDiscount;

	/// <summary>
	/// 打折后赠送钻石数量
	/// </summary>
	public Struct_Burst2Int GiftDiamondsNum;

	/// <summary>
	/// 图标
	/// </summary>
	public string DiamondsIcon;

	/// <summary>
	/// 覆盖商品id用
	/// </summary>
	public string ProductId;

	public static Dictionary<int, Class_rechargeinfo> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_rechargeinfo mClass_rechargeinfo;
		if(Count > 0){
			Data = new Dictionary<int, Class_rechargeinfo>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_rechargeinfo = new Class_rechargeinfo();
				mClass_rechargeinfo.Read(mCReader);
				if (Data.ContainsKey(mClass_rechargeinfo.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_rechargeinfo.ID + ", SheetName = " + "Class_rechargeinfo");
				}
				Data[mClass_rechargeinfo.ID] = mClass_rechargeinfo;
			}
		}else{
			Data = new Dictionary<int, Class_rechargeinfo>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		ID = mCReadStream.ReadInt();
		// First presence flag: nonzero reads DiamondsNum, and zero leaves it null and moves
		// straight on to FirstRecharge.
		if (mCReadStream.ReadUInt() > 0)
		{
			DiamondsNum = new Struct_Burst2Int();
			DiamondsNum.Read(mCReadStream);
		}
		FirstRecharge = mCReadStream.ReadInt();
		FirstRechargeRate = mCReadStream.ReadInt();
		DiamondsPrice = mCReadStream.ReadString();
		// DiamondsDiscount is the only float field and uses ReadFloat, matching WriteFloat in
		// Write.
		DiamondsDiscount = mCReadStream.ReadFloat();
		// Second presence flag, for GiftDiamondsNum; each optional value has its own flag, so
		// either can be missing without affecting the other.
		if (mCReadStream.ReadUInt() > 0)
		{
			GiftDiamondsNum = new Struct_Burst2Int();
			GiftDiamondsNum.Read(mCReadStream);
		}
		DiamondsIcon = mCReadStream.ReadString();
		ProductId = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteInt(ID);
		// Writes 1 plus the body when a value is present and a lone 0 otherwise; a row with both
		// values null carries two 0 flags and no bodies.
		if (DiamondsNum != null)
		{
		    mCWriteStream.WriteUInt(1);
			DiamondsNum.Write(mCWriteStream);
		}else{
			mCWriteStream.WriteUInt(0);
		}
		mCWriteStream.WriteInt(FirstRecharge);
		mCWriteStream.WriteInt(FirstRechargeRate);
		mCWriteStream.WriteString(DiamondsPrice);
		mCWriteStream.WriteFloat(DiamondsDiscount);
		if (GiftDiamondsNum != null)
		{
		    mCWriteStream.WriteUInt(1);
			GiftDiamondsNum.Write(mCWriteStream);
		}else{
			mCWriteStream.WriteUInt(0);
		}
		mCWriteStream.WriteString(DiamondsIcon);
		mCWriteStream.WriteString(ProductId);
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
