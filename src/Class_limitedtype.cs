using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads system-type records keyed by the int Limitedtype into the static Data dictionary and
/// exports them back to bytes. Each record is the base fields, the int Limitedtype, then the three
/// strings Notice, Icon and Text, and Read and Write follow that same order. Because the key is an
/// int, lookups use the number directly, unlike the string-keyed tables.
/// </summary>
public class Class_limitedtype : MsgBase {
	/// <summary>
	/// 系统ID            !!!   同limited表Limitedtype   !!!
	/// </summary>
	public int Limitedtype;
	/// <summary>
	/// 提示
	/// </summary>
	public string Notice;
	/// <summary>
	/// 系统图标ID
	/// </summary>
	public string Icon;
	/// <summary>
	/// 系统副标题文本ID
	/// </summary>
	public string Text;
	
	//字典
	public static Dictionary<int,Class_limitedtype> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<int, Class_limitedtype> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_limitedtype mclass = new Class_limitedtype ();
				mclass.Read (mCReadStream);
				// A repeated Limitedtype is logged and then overwritten, so the last record with a
				// given number wins.
				if(Data.ContainsKey(mclass.Limitedtype))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：Limitedtype = " + mclass.Limitedtype + ", SheetName = " + "Class_limitedtype");
				}
				Data[mclass.Limitedtype] = mclass;
			}

		} else {

			Data = new Dictionary<int, Class_limitedtype> (0);
		}
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.Limitedtype = mCReadStream.ReadInt ();
		this.Notice = mCReadStream.ReadString ();
		this.Icon = mCReadStream.ReadString ();
		this.Text = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteInt (Limitedtype);
		mCWriteStream.WriteString (Notice);
		mCWriteStream.WriteString (Icon);
		mCWriteStream.WriteString (Text);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		// Needs a prior Load; Data is null until then, and Data.Count would throw.
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<int, Class_limitedtype> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
