/*
 * Maps each objectkey string to a row holding two further strings, object0 and object1, in the
 * static Data table. Load fills Data from bytes that start with a uint row count, and GetDicBytes
 * emits the same layout from whatever Data holds.
 */
using UnityEngine;
using System.Collections.Generic;

public class Class_objectskin : MsgBase {

	/// <summary>
	/// 描述性文本
	/// </summary>
	public string objectkey;

	/// <summary>
	/// 第一个替换物品
	/// </summary>
	public string object0;

	/// <summary>
	/// 第二个替换物品
	/// </summary>
	public string object1;

	public static Dictionary<string, Class_objectskin> Data;
	public static void Load(byte[] bytedata){
		CReadStream mCReader = new CReadStream(bytedata);
		uint Count = mCReader.ReadUInt();
		Class_objectskin mClass_objectskin;
		if(Count > 0){
			Data = new Dictionary<string, Class_objectskin>((int)Count);
			for (uint Row = 0;Row < Count;++Row) {
				mClass_objectskin = new Class_objectskin();
				mClass_objectskin.Read(mCReader);
				// A repeated objectkey only logs an error; loading continues, and the next line
				// keeps the later row.
				if (Data.ContainsKey(mClass_objectskin.objectkey))
				{
					Debug.LogError("具有相同的Key值，请修改配置：objectkey = " + mClass_objectskin.objectkey + ", SheetName = " + "Class_objectskin");
				}
				Data[mClass_objectskin.objectkey] = mClass_objectskin;
			}
		}else{
			Data = new Dictionary<string, Class_objectskin>(0);
		}
		mCReader.Dispose();
		mCReader = null;
	}

	/// <summary>
	/// objectkey is read first because Load uses it as the dictionary key right after Read returns.
	/// </summary>
	public override void Read(CReadStream mCReadStream){ // 读取
		base.Read(mCReadStream);
		objectkey = mCReadStream.ReadString();
		object0 = mCReadStream.ReadString();
		object1 = mCReadStream.ReadString();
	}

	public override void Write(CWriteStream mCWriteStream){ // 写入
		base.Write(mCWriteStream);
		mCWriteStream.WriteString(objectkey);
		mCWriteStream.WriteString(object0);
		mCWriteStream.WriteString(object1);
	}

	public override byte[] GetDicBytes(){ // 写入
		CWriteStream mCWriteStream = new CWriteStream();
		int Count = Data.Count;
		mCWriteStream.WriteUInt((uint)Count);
 		// Row order in the output follows the dictionary's enumeration, not the order the rows had
 		// in the loaded bytes.
 		foreach(var item in Data){
			item.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}

}
