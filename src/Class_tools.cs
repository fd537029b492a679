using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One kitchen tool at one level, keyed by the string ID; the rows of one ToolsType are its levels.
/// </summary>
public class Class_tools : MsgBase
{
	//row id, the key
	public string ID;
	public string Notice;
	//the tool level this row describes
	public int ToolsLv;
	//highest level of this ToolsType
	public int MaxLevel;
	//tool type; a number, sent to the server as the tool id
	public string ToolsType;
	//material ids the tool accepts, ';'-separated
	public string PlaceMaterialID;
	//material ids the tool outputs, ';'-separated
	public string OutputMaterialID;
	//food id the tool outputs
	public string OutputFood;
	//number of making slots (cups) opened
	public int MakingTrench;
	//making time in seconds
	public int MakingTime;
	public int MakingNum;
	public int UpgradeCost;
	//sprite or texture of the tool in the kitchen
	public string ResourceName;
	//1: each slot after the first loads its own image, ResourceName + "_n"
	public int IsPosition;
	//chapter the tool belongs to
	public int ChapterId;
	//kitchen (theme) of that chapter the tool belongs to
	public int ThemeSrot;
	//level (task id) of ChapterId whose play unlocks the tool
	public int Unlock;
	//language key of the name shown in the upgrade panel
	public string UpgradeName;
	//cost of upgrading from this level: Key 1 gold, Key 2 diamonds
	public Struct_Burst2Int[] CostMoney;
	//level (task id) the upgrade panel names as the unlock condition, by its stage
	public int UnlockLevel;
	//texture shown in the upgrade panel
	public string UpgradeResId;
	public int UpgradePriority;
	public string UpgradePosition;
	//1: listed in the upgrade panel
	public int ShowinUpgradePanel;
	//the unlocked tool with the lowest value is the recommended upgrade
	public int leveluptask;
	//1: the tool plays its animation
	public int IsShowAnimation;

	public static Dictionary<string, Class_tools> Data = null;

	public static void Load(byte[] bytedata)
	{
		CReadStream mCReadStream = new CReadStream(bytedata);
		uint nCount = mCReadStream.ReadUInt();
		if(nCount > 0)
		{
			Data = new Dictionary<string, Class_tools>((int)nCount);
		}
		else
		{
			Data = new Dictionary<string, Class_tools>(0);
		}
		for (uint i = 0; i < nCount; i++)
		{
			Class_tools temp_Class_tools = new Class_tools();
			temp_Class_tools.Read(mCReadStream);
			// Duplicate IDs are logged and the last row read wins.
			if (Data.ContainsKey(temp_Class_tools.ID))
			{
				UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_tools.ID + ", SheetName = Class_tools");
			}
			Data[temp_Class_tools.ID] = temp_Class_tools;
		}
		mCReadStream.Dispose();
		mCReadStream = null;
	}

	/// <summary>
	/// CostMoney is a uint count followed by that many structs; a count of 0 gives an empty array,
	/// not null.
	/// </summary>
	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);
		uint CostMoney_Len = 0;

		this.ID = mCReadStream.ReadString();
		this.Notice = mCReadStream.ReadString();
		this.ToolsLv = mCReadStream.ReadInt();
		this.MaxLevel = mCReadStream.ReadInt();
		this.ToolsType = mCReadStream.ReadString();
		this.PlaceMaterialID = mCReadStream.ReadString();
		this.OutputMaterialID = mCReadStream.ReadString();
		this.OutputFood = mCReadStream.ReadString();
		this.MakingTrench = mCReadStream.ReadInt();
		this.MakingTime = mCReadStream.ReadInt();
		this.MakingNum = mCReadStream.ReadInt();
		this.UpgradeCost = mCReadStream.ReadInt();
		this.ResourceName = mCReadStream.ReadString();
		this.IsPosition = mCReadStream.ReadInt();
		this.ChapterId = mCReadStream.ReadInt();
		this.ThemeSrot = mCReadStream.ReadInt();
		this.Unlock = mCReadStream.ReadInt();
		this.UpgradeName = mCReadStream.ReadString();
		CostMoney_Len = mCReadStream.ReadUInt();
		this.CostMoney = new Struct_Burst2Int[CostMoney_Len];
		for (int i = 0; i < CostMoney_Len; i++)
		{
			Struct_Burst2Int CostMoney_Temp = new Struct_Burst2Int();
			CostMoney_Temp.Read(mCReadStream);
			this.CostMoney[i] = CostMoney_Temp;
		}
		this.UnlockLevel = mCReadStream.ReadInt();
		this.UpgradeResId = mCReadStream.ReadString();
		this.UpgradePriority = mCReadStream.ReadInt();
		this.UpgradePosition = mCReadStream.ReadString();
		this.ShowinUpgradePanel = mCReadStream.ReadInt();
		this.leveluptask = mCReadStream.ReadInt();
		this.IsShowAnimation = mCReadStream.ReadInt();
	}

	/// <summary>
	/// Must match Read; a null CostMoney is written as count 0.
	/// </summary>
	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);

		mCWriteStream.WriteString(this.ID);
		mCWriteStream.WriteString(this.Notice);
		mCWriteStream.WriteInt(this.ToolsLv);
		mCWriteStream.WriteInt(this.MaxLevel);
		mCWriteStream.WriteString(this.ToolsType);
		mCWriteStream.WriteString(this.PlaceMaterialID);
		mCWriteStream.WriteString(this.OutputMaterialID);
		mCWriteStream.WriteString(this.OutputFood);
		mCWriteStream.WriteInt(this.MakingTrench);
		mCWriteStream.WriteInt(this.MakingTime);
		mCWriteStream.WriteInt(this.MakingNum);
		mCWriteStream.WriteInt(this.UpgradeCost);
		mCWriteStream.WriteString(this.ResourceName);
		mCWriteStream.WriteInt(this.IsPosition);
		mCWriteStream.WriteInt(this.ChapterId);
		mCWriteStream.WriteInt(this.ThemeSrot);
		mCWriteStream.WriteInt(this.Unlock);
		mCWriteStream.WriteString(this.UpgradeName);
		if (this.CostMoney != null)
		{
			mCWriteStream.WriteUInt((uint)this.CostMoney.Length);
			for (int i = 0; i < this.CostMoney.Length; i++)
			{
				this.CostMoney[i].Write(mCWriteStream);
			}
		}
		else
		{
			mCWriteStream.WriteUInt(0);
		}
		mCWriteStream.WriteInt(this.UnlockLevel);
		mCWriteStream.WriteString(this.UpgradeResId);
		mCWriteStream.WriteInt(this.UpgradePriority);
		mCWriteStream.WriteString(this.UpgradePosition);
		mCWriteStream.WriteInt(this.ShowinUpgradePanel);
		mCWriteStream.WriteInt(this.leveluptask);
		mCWriteStream.WriteInt(this.IsShowAnimation);
	}

	/// <summary>
	/// Throws if Load has not run, since Data starts null.
	/// </summary>
	public override byte[] GetDicBytes()
	{
		CWriteStream mCWriteStream = new CWriteStream();
		int iCount = Data.Count;
		mCWriteStream.WriteUInt((uint)iCount);
		foreach (KeyValuePair<string, Class_tools> kvp in Data)
		{
			kvp.Value.Write(mCWriteStream);
		}
		return mCWriteStream.ToBytes();
	}
}
