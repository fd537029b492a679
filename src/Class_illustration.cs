using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads illustration records keyed by ID into the static Data dictionary and writes them back as a
/// count followed by each record. Each record is the base fields, ID, the ints Notice and
/// LevelName, five strings, then the int Special. Read and Write follow that order exactly.
/// </summary>
public class Class_illustration : MsgBase {
	/// <summary>
	/// 必须唯一
	/// </summary>
	public string ID;
	/// <summary>
	/// 提示
	/// </summary>
	public int Notice;
	public int LevelName;
	public string LorroVo;
	public string Furniture;
	/// <summary>
	/// 客人ID
	/// </summary>
	public string Guest;
	/// <summary>
	/// 碎片
	/// </summary>
	public string Piece;
	/// <summary>
	/// 奖励礼包
	/// </summary>
	public string Irewards;
	/// <summary>
	/// 特殊表格ID 0-默认关卡表格 1-奇幻 2-乡村 3-海边 4-山地
	/// </summary>
	public int Special;
	
	//字典
	public static Dictionary<string,Class_illustration> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_illustration> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_illustration mclass = new Class_illustration ();
				mclass.Read (mCReadStream);
				if(Data.ContainsKey(mclass.ID))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：ID = " + mclass.ID + ", SheetName = " + "Class_illustration");
				}
				// Later duplicates replace earlier ones after the log, so Data.Count can be
				// smaller than the count read from the buffer.
				Data[mclass.ID] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_illustration> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.ID = mCReadStream.ReadString ();
		// Notice and LevelName are read as ints right after ID; in Class_item, Notice is a string,
		// so the two tables do not share a field type despite the shared name.
		this.Notice = mCReadStream.ReadInt ();
		this.LevelName = mCReadStream.ReadInt ();
		this.LorroVo = mCReadStream.ReadString ();
		this.Furniture = mCReadStream.ReadString ();
		this.Guest = mCReadStream.ReadString ();
		this.Piece = mCReadStream.ReadString ();
		this.Irewards = mCReadStream.ReadString ();
		this.Special = mCReadStream.ReadInt ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (ID);
		mCWriteStream.WriteInt (Notice);
		mCWriteStream.WriteInt (LevelName);
		mCWriteStream.WriteString (LorroVo);
		mCWriteStream.WriteString (Furniture);
		mCWriteStream.WriteString (Guest);
		mCWriteStream.WriteString (Piece);
		mCWriteStream.WriteString (Irewards);
		mCWriteStream.WriteInt (Special);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		// Data must be set by Load before this runs; the count written reflects the merged
		// dictionary, not the count originally read.
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_illustration> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
