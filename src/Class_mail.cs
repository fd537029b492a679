/*
 * Loads mail templates keyed by Id into the static Data dictionary and writes them back; each
 * record is the base fields followed by five strings: Id, mail_title, mail_text, mail_name and
 * mail_icon. Load reads a uint count, builds each record through Read and adds it under its Id.
 * GetDicBytes reverses this by writing the current count and calling Write on every record.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_mail : MsgBase {
	/// <summary>
	/// 邮件ID
	/// </summary>
	public string Id;
	/// <summary>
	/// 邮件标题文本ID
	/// </summary>
	public string mail_title;
	/// <summary>
	/// 邮件内容文本ID
	/// </summary>
	public string mail_text;
	/// <summary>
	/// 邮件署名文本ID
	/// </summary>
	public string mail_name;
	/// <summary>
	/// 邮件署名人标志图片资源ID
	/// </summary>
	public string mail_icon;
	
	//字典
	public static Dictionary<string,Class_mail> Data;
	
	//加载
	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);

		uint mmCount = mCReadStream.ReadUInt ();
		if (mmCount > 0) {
			Data = new Dictionary<string, Class_mail> ((int)mmCount);

			for (uint i = 0; i < mmCount; i++) {
				Class_mail mclass = new Class_mail ();
				mclass.Read (mCReadStream);
				// Repeated Ids only produce a log message; the record read last replaces the
				// earlier one.
				if(Data.ContainsKey(mclass.Id))
				{
					UnityEngine.Debug.LogError ("具有相同的Key值，请修改配置：Id = " + mclass.Id + ", SheetName = " + "Class_mail");
				}
				Data[mclass.Id] = mclass;
			}

		} else {

			Data = new Dictionary<string, Class_mail> (0);
		}
		// The stream is disposed once all records are read, and the local is cleared; Data keeps
		// the built records.
		mCReadStream.Dispose ();
		mCReadStream = null;
	}

	//解析
	public override void Read(CReadStream mCReadStream)
	{
		base.Read (mCReadStream);
		this.Id = mCReadStream.ReadString ();
		this.mail_title = mCReadStream.ReadString ();
		this.mail_text = mCReadStream.ReadString ();
		this.mail_name = mCReadStream.ReadString ();
		this.mail_icon = mCReadStream.ReadString ();
	}
    
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write (mCWriteStream);
		mCWriteStream.WriteString (Id);
		mCWriteStream.WriteString (mail_title);
		mCWriteStream.WriteString (mail_text);
		mCWriteStream.WriteString (mail_name);
		mCWriteStream.WriteString (mail_icon);
	}

	public override byte[] GetDicBytes ()
	{
		//导出字典数据
		CWriteStream mCWriteStream = new CWriteStream();
	
		int mCount = Data.Count;
		mCWriteStream.WriteUInt ((uint)mCount);

		foreach (KeyValuePair<string, Class_mail> KeyValue in Data) 
		{
			KeyValue.Value.Write (mCWriteStream);
		}

		return mCWriteStream.ToBytes ();// 获取字典字节
	}
}
