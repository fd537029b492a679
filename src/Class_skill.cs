/*
 * Loads a table of skill records from bytes into a static dictionary keyed by ID, and turns that
 * table back into bytes in the same layout. Load reads a record count, then calls Read once per
 * record. GetDicBytes writes the count, then calls Write for each entry. Read and Write must keep
 * the same field order, including the length-prefixed SatisfactionValue array, or saved bytes will
 * not load back.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_skill : MsgBase
{
	public string ID;

	public int Type;

	public int Effect;

	public string Skillorder;

	public string[] SatisfactionValue;

	public int parameter_1;

	public int parameter_2;

	public int parameter_3;

	/// <summary>
	/// Shared by all instances; it stays null until Load runs.
	/// </summary>
	public static Dictionary<string, Class_skill> Data;

	public static void Load(byte[] bytedata)
	{
		CReadStream cReadStream = new CReadStream(bytedata);
		uint count = cReadStream.ReadUInt();
		if (count > 0)
		{
			Data = new Dictionary<string, Class_skill>((int)count);
			for (uint index = 0u; index < count; index++)
			{
				Class_skill skill = new Class_skill();
				skill.Read(cReadStream);
				// A duplicate ID is logged as an error, and the later record then replaces the
				// earlier one.
				if (Data.ContainsKey(skill.ID))
				{
					Debug.LogError("具有相同的Key值，请修改配置：ID = " + skill.ID + ", SheetName = " + "Class_skill");
				}
				Data[skill.ID] = skill;
			}
		}
		else
		{
			// A zero count still gives an empty dictionary rather than null.
			Data = new Dictionary<string, Class_skill>(0);
		}
		cReadStream.Dispose();
		cReadStream = null;
	}

	public override void Read(CReadStream mCReadStream)
	{
		base.Read(mCReadStream);
		uint count = 0u;
		ID = mCReadStream.ReadString();
		Type = mCReadStream.ReadInt();
		Effect = mCReadStream.ReadInt();
		Skillorder = mCReadStream.ReadString();
		count = mCReadStream.ReadUInt();
		SatisfactionValue = new string[count];
		for (int i = 0; i < count; i++)
		{
			SatisfactionValue[i] = mCReadStream.ReadString();
		}
		parameter_1 = mCReadStream.ReadInt();
		parameter_2 = mCReadStream.ReadInt();
		parameter_3 = mCReadStream.ReadInt();
	}

	public override void Write(CWriteStream mCWriteStream)
	{
		base.Write(mCWriteStream);
		uint count = 0u;
		mCWriteStream.WriteString(ID);
		mCWriteStream.WriteInt(Type);
		mCWriteStream.WriteInt(Effect);
		mCWriteStream.WriteString(Skillorder);
		if (SatisfactionValue != null)
		{
			count = (uint)SatisfactionValue.Length;
			mCWriteStream.WriteUInt(count);
			for (int i = 0; i < count; i++)
			{
				mCWriteStream.WriteString(SatisfactionValue[i]);
			}
		}
		else
		{
			// A null array is written as count 0, so it reads back as an empty array, not null.
			mCWriteStream.WriteUInt(count);
		}
		mCWriteStream.WriteInt(parameter_1);
		mCWriteStream.WriteInt(parameter_2);
		mCWriteStream.WriteInt(parameter_3);
	}

	public override byte[] GetDicBytes()
	{
		CWriteStream cWriteStream = new CWriteStream();
		// This writes the whole static table, whichever instance the method is called on.
		int count = Data.Count;
		cWriteStream.WriteUInt((uint)count);
		Dictionary<string, Class_skill>.Enumerator enumerator = Data.GetEnumerator();
		while (enumerator.MoveNext())
		{
			enumerator.Current.Value.Write(cWriteStream);
		}
		enumerator.Dispose();
		return cWriteStream.ToBytes();
	}
}
