/*
 * Holds one row of the chapter table and a static Data lookup keyed by ID. Each row has 38 fields:
 * five ints and the rest strings. Load reads a row count and builds one instance per row through
 * Read. GetDicBytes writes Data back as the count followed by each row's Write output. Many string
 * fields hold composite values such as comma lists or dash- and bar-separated groups; this class
 * keeps them as raw text and does not split or check them.
 */
using System.Collections.Generic;
using UnityEngine;

//关卡数据表.xlsx
/// <summary>
///前台类
/// </summary>
public class Class_chapter : MsgBase
{
/// <summary>
/// 关卡ID
/// </summary>
	public string ID;
/// <summary>
/// 关卡名称
/// </summary>
	public string Name;
/// <summary>
/// 关卡任务（1,2,3-1,3,1）
/// </summary>
	public string Taskid;
/// <summary>
/// 关卡困难任务（13，38，42-4，7，8）
/// </summary>
	public string Taskidhard;
/// <summary>
/// 解锁关卡需要的玩家等级
/// </summary>
	public int Unlocklevel;
/// <summary>
/// 解锁前置关卡
/// </summary>
	public string UnlockFrontLevel;
/// <summary>
/// 解锁需要花费的钻石
/// </summary>
	public string Unlockcost;
/// <summary>
/// 可解锁的支线任务1
/// </summary>
	public string Sidetask1;
/// <summary>
/// 支线任务2
/// </summary>
	public string Sidetask2;
/// <summary>
/// 支线任务3
/// </summary>
	public string Sidetask3;
/// <summary>
/// 支线任务4
/// </summary>
	public string Sidetask4;
/// <summary>
/// 支线任务解锁（31-1,3,2）（每一段的支线和支线的解锁数必须相同？）
/// </summary>
	public string Sidetaskunlock;
/// <summary>
/// 支线任务解锁后起始任务？
/// </summary>
	public string Sidetaskunlockstart;
/// <summary>
/// 馆内集合点装饰品收集（13,38,42-4,1,3）（和关卡任务数量相同）
/// </summary>
	public string Collection;
/// <summary>
/// 可解锁的收集桌子，关卡内（13-2,2）
/// </summary>
	public string tablenum;
/// <summary>
/// 关卡解锁后解锁的产品（13-3）
/// </summary>
	public string UnlockRestaurant;
/// <summary>
/// 关卡内阶段-41-1，41-2，41-3，41-4，41-5
/// </summary>
	public string Taskstage;
/// <summary>
/// 前置解锁任务
/// </summary>
	public string UnlockFrontTask;
/// <summary>
/// 可解锁装饰品需要任务等级
/// </summary>
	public string Stageunlockcollection;
/// <summary>
/// 关卡颜色
/// </summary>
	public string Level;
/// <summary>
/// 关卡奖励
/// </summary>
	public string Gift;
/// <summary>
/// 关卡背景图
/// </summary>
	public string chapterimage;
/// <summary>
/// 关卡列表背景图
/// </summary>
	public string chaptericon;
/// <summary>
/// 关卡列表桌子图
/// </summary>
	public string tableicon;
/// <summary>
/// 关卡占用馆内家具数量 14,14,17,18,11|2,2,2,2,2|4,3,3,3,5|3,3,3,2,2|3,4,4,4,2
/// </summary>
	public string Resource;
/// <summary>
/// 特殊任务ID 13_1_2
/// </summary>
	public string SpecialTask;
/// <summary>
/// 可触发特殊任务的概率 0-100
/// </summary>
	public int SpecialPro;
/// <summary>
/// 关卡中登场的客人们 - 顾客ID（1000,1000,1000）
/// </summary>
	public string Customersid;
/// <summary>
/// 是否特殊场次(广告)
/// </summary>
	public int IsMainScene;
/// <summary>
/// 解锁装饰品需求的关卡
/// </summary>
	public string Stageunlockitem;
/// <summary>
/// 关卡解锁道具
/// </summary>
	public string Vehicleunlock;
/// <summary>
/// 是否开启测试模式
/// </summary>
	public int IsDebugMode;
/// <summary>
/// 订单库
/// </summary>
	public string OrderLibrary;
/// <summary>
/// 是否最后章节
/// </summary>
	public int LastChapter;
/// <summary>
/// 章节未解锁图片
/// </summary>
	public string Unlockicon;
/// <summary>
/// 背景音乐
/// </summary>
	public string BackgroundMusic;
/// <summary>
/// 关卡客人场景挂点
/// </summary>
	public string chapter_guest;
/// <summary>
/// 章节奖励
/// </summary>
	public string StageReward;
/// <summary>
/// 数据字典集合
/// </summary>	
	public static Dictionary<string, Class_chapter> Data;

	/// <summary>
	/// Replaces Data wholesale, keying each row by its ID in stream order. A count of 0 gives an
	/// empty dictionary rather than null, so later lookups on Data itself do not throw.
	/// </summary>
	public static void Load(byte[] bytedata)
	{
		CReadStream reader = new CReadStream(bytedata);
		uint count = reader.ReadUInt();
		if(count > 0)
		{
			Data = new Dictionary<string, Class_chapter>((int)count);
			for (uint i = 0; i < count; i++)
			{
				Class_chapter mClass_chapter = new Class_chapter();
				mClass_chapter.Read(reader);

				// A duplicate ID is logged but not skipped. The indexer assignment below
				// overwrites the earlier row, so the last row with a given ID wins.
				if (Data.ContainsKey(mClass_chapter.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + mClass_chapter.ID + ", SheetName = Class_chapter");
				}
				Data[mClass_chapter.ID] = mClass_chapter;
			}
		}
		else
		{
			Data = new Dictionary<string, Class_chapter>(0);
		}
		reader.Dispose();
		reader = null;
	}

	/// <summary>
	/// Position alone decides which value lands in which field, because nothing read here names the
	/// fields. This order must match Write exactly.
	/// </summary>
	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);

		ID = mCReadStream.ReadString();
		Name = mCReadStream.ReadString();
		Taskid = mCReadStream.ReadString();
		Taskidhard = mCReadStream.ReadString();
		// Unlocklevel is the first int, read after four strings. Reading it as a string, or moving
		// it, would misalign every field after it.
		Unlocklevel = mCReadStream.ReadInt();
		UnlockFrontLevel = mCReadStream.ReadString();
		Unlockcost = mCReadStream.ReadString();
		Sidetask1 = mCReadStream.ReadString();
		Sidetask2 = mCReadStream.ReadString();
		Sidetask3 = mCReadStream.ReadString();
		Sidetask4 = mCReadStream.ReadString();
		Sidetaskunlock = mCReadStream.ReadString();
		Sidetaskunlockstart = mCReadStream.ReadString();
		Collection = mCReadStream.ReadString();
		tablenum = mCReadStream.ReadString();
		UnlockRestaurant = mCReadStream.ReadString();
		Taskstage = mCReadStream.ReadString();
		UnlockFrontTask = mCReadStream.ReadString();
		Stageunlockcollection = mCReadStream.ReadString();
		// Level is read as a string, not a number, even though neighbouring unlock data uses ints.
		Level = mCReadStream.ReadString();
		Gift = mCReadStream.ReadString();
		chapterimage = mCReadStream.ReadString();
		chaptericon = mCReadStream.ReadString();
		tableicon = mCReadStream.ReadString();
		Resource = mCReadStream.ReadString();
		SpecialTask = mCReadStream.ReadString();
		// SpecialPro is described as a 0–100 chance, but nothing here clamps it. A value such as
		// 150 loads unchanged.
		SpecialPro = mCReadStream.ReadInt();
		Customersid = mCReadStream.ReadString();
		// IsMainScene, and later IsDebugMode and LastChapter, are ints used as switches. Read
		// keeps any value, not only 0 or 1.
		IsMainScene = mCReadStream.ReadInt();
		Stageunlockitem = mCReadStream.ReadString();
		Vehicleunlock = mCReadStream.ReadString();
		IsDebugMode = mCReadStream.ReadInt();
		OrderLibrary = mCReadStream.ReadString();
		LastChapter = mCReadStream.ReadInt();
		Unlockicon = mCReadStream.ReadString();
		BackgroundMusic = mCReadStream.ReadString();
		chapter_guest = mCReadStream.ReadString();
		// StageReward is the last field of a row. The next row's data follows directly in the same
		// stream.
		StageReward = mCReadStream.ReadString();
	}
	/// <summary>
	/// Mirrors Read field for field and type for type. A new column must be added at the same
	/// position in both methods.
	/// </summary>
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		
		mCWriteStream.WriteString(ID);
		mCWriteStream.WriteString(Name);
		mCWriteStream.WriteString(Taskid);
		mCWriteStream.WriteString(Taskidhard);
		mCWriteStream.WriteInt(Unlocklevel);
		mCWriteStream.WriteString(UnlockFrontLevel);
		mCWriteStream.WriteString(Unlockcost);
		mCWriteStream.WriteString(Sidetask1);
		mCWriteStream.WriteString(Sidetask2);
		mCWriteStream.WriteString(Sidetask3);
		mCWriteStream.WriteString(Sidetask4);
		mCWriteStream.WriteString(Sidetaskunlock);
		mCWriteStream.WriteString(Sidetaskunlockstart);
		mCWriteStream.WriteString(Collection);
		mCWriteStream.WriteString(tablenum);
		mCWriteStream.WriteString(UnlockRestaurant);
		mCWriteStream.WriteString(Taskstage);
		mCWriteStream.WriteString(UnlockFrontTask);
		mCWriteStream.WriteString(Stageunlockcollection);
		mCWriteStream.WriteString(Level);
		mCWriteStream.WriteString(Gift);
		mCWriteStream.WriteString(chapterimage);
		mCWriteStream.WriteString(chaptericon);
		mCWriteStream.WriteString(tableicon);
		mCWriteStream.WriteString(Resource);
		mCWriteStream.WriteString(SpecialTask);
		mCWriteStream.WriteInt(SpecialPro);
		mCWriteStream.WriteString(Customersid);
		mCWriteStream.WriteInt(IsMainScene);
		mCWriteStream.WriteString(Stageunlockitem);
		mCWriteStream.WriteString(Vehicleunlock);
		mCWriteStream.WriteInt(IsDebugMode);
		mCWriteStream.WriteString(OrderLibrary);
		mCWriteStream.WriteInt(LastChapter);
		mCWriteStream.WriteString(Unlockicon);
		mCWriteStream.WriteString(BackgroundMusic);
		mCWriteStream.WriteString(chapter_guest);
		mCWriteStream.WriteString(StageReward);
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		// Requires Load to have set Data. The count written is the number of distinct IDs kept
		// after duplicates were overwritten.
		int dicCount = Data.Count;
		mCWriteStream.WriteUInt((uint)dicCount);
		foreach(var element in Data)
		{
			element.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
