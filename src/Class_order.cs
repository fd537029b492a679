/*
 * Holds an order table keyed by the string ID, each row with a NeedItem string, a Duration int and
 * an optional Reward. Load and GetDicBytes move the whole static Data table between bytes and
 * objects, leaving each row to Read and Write.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_order : MsgBase {

	/// <summary>
	/// 订单编号
	/// </summary>
	public string ID;

	/// <summary>
	/// 所需物品及数量
	/// </summary>
	public string NeedItem;

	/// <summary>
	/// 持续时长
	/// </summary>
	public int Duration;

	/// <summary>
	/// 付款奖励
	/// </summary>
	public Struct_Burst2Int Reward;

	public static Dictionary<string, Class_order> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_order mClass_order;
		if(Count > 0){
			Data = new Dictionary<string, Class_order>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_order = new Class_order();
				mClass_order.Read(mCReader);
				if (Data.ContainsKey(mClass_order.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_order.ID + ", SheetName = " + "Class_order");
				}
				Data[mClass_order.ID] = mClass_order;
			}
		}else{
			Data = new Dictionary<string, Class_order>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		ID = mCReadStream.ReadString();
		NeedItem = mCReadStream.ReadString();
		Duration = mCReadStream.ReadInt();
		// The uint before Reward is a presence flag: zero leaves Reward null, and any other value
		// reads a Struct_Burst2Int body next. Reward is the last field, so when the flag is zero
		// the row ends right after it.
		if (mCReadStream.ReadUInt() > 0)
		{
			Reward = new Struct_Burst2Int();
			Reward.Read(mCReadStream);
		}
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteString(ID);
		mCWriteStream.WriteString(NeedItem);
		mCWriteStream.WriteInt(Duration);
		// A null Reward writes flag 0 with no body, so it loads back as null.
		if (Reward != null)
		{
		    mCWriteStream.WriteUInt(1);
			Reward.Write(mCWriteStream);
		}else{
			mCWriteStream.WriteUInt(0);
		}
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
