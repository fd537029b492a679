/*
 * Keeps rows of the box table keyed by BoxsID, each as ten text fields. Load fills Data from a
 * count-prefixed buffer by calling Read per row. GetDicBytes writes Data back in the same layout
 * through Write. Every field is held as a string and not parsed here, including those described as
 * amounts, prices, limits and counts.
 */
using System.Collections.Generic;
using UnityEngine;

//盲盒数量.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_boxs : MsgBase
{
/// <summary>
/// 主键ID
/// </summary>
	public string BoxsID;
/// <summary>
/// 金币上限
/// </summary>
	public string BoxsAmount;
/// <summary>
/// 订单价格1
/// </summary>
	public string BoxsPcice1;
/// <summary>
/// 订单价格2
/// </summary>
	public string BoxsPcice2;
/// <summary>
/// 小费数量上限
/// </summary>
	public string BoxsTel;
/// <summary>
/// 订单数量上限
/// </summary>
	public string BoxsNum;
/// <summary>
/// 宝箱种类
/// </summary>
	public string BoxsType;
/// <summary>
/// 宝箱key值
/// </summary>
	public string BoxsR;
/// <summary>
/// 开宝箱事件
/// </summary>
	public string BoxTime;
/// <summary>
/// 开宝箱数量
/// </summary>
	public string BoxsTimes;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<string, Class_boxs> Data;

	/// <summary>
	/// Each call swaps in a fresh dictionary. A count of 0 gives an empty one, never null.
	/// </summary>
	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<string, Class_boxs>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_boxs mClass_boxs = new Class_boxs();
				mClass_boxs.Read(reader);

				// A repeated BoxsID is logged, and the later row is the one kept.
				if (Data.ContainsKey(mClass_boxs.BoxsID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：BoxsID = " + mClass_boxs.BoxsID + ", SheetName = Class_boxs");
				}
				Data[mClass_boxs.BoxsID] = mClass_boxs;
			}
		}
		else
		{
			Data = new Dictionary<string, Class_boxs>(0);
		}
		reader.Dispose();
		reader = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);

		// The ten strings are read in the order Write emits them. Reordering one side without the
		// other would put each value into the wrong field, with no error raised.
		BoxsID = mCReadStream.ReadString();
		BoxsAmount = mCReadStream.ReadString();
		BoxsPcice1 = mCReadStream.ReadString();
		BoxsPcice2 = mCReadStream.ReadString();
		BoxsTel = mCReadStream.ReadString();
		BoxsNum = mCReadStream.ReadString();
		BoxsType = mCReadStream.ReadString();
		BoxsR = mCReadStream.ReadString();
		BoxTime = mCReadStream.ReadString();
		BoxsTimes = mCReadStream.ReadString();
	}
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		
		mCWriteStream.WriteString(BoxsID);
		mCWriteStream.WriteString(BoxsAmount);
		mCWriteStream.WriteString(BoxsPcice1);
		mCWriteStream.WriteString(BoxsPcice2);
		mCWriteStream.WriteString(BoxsTel);
		mCWriteStream.WriteString(BoxsNum);
		mCWriteStream.WriteString(BoxsType);
		mCWriteStream.WriteString(BoxsR);
		mCWriteStream.WriteString(BoxTime);
		mCWriteStream.WriteString(BoxsTimes);
	}

	public override byte[] GetDicBytes()
	{
		// Requires Data to be loaded. Rows are written in the dictionary's enumeration order.
		CWriteStream mCWriteStream = new CWriteStream();
		int dicCount = Data.Count;
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
