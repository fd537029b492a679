/*
 * Holds dialogue rows keyed by the integer DialogueId, loaded from and saved to one binary layout.
 * Besides plain ints and strings, each row carries two string arrays, LeftSpine and RightSpine.
 * Each array is stored as a uint length followed by that many strings. Load reads the record
 * count, reads each row through Read and files it by DialogueId; GetDicBytes reverses this by
 * writing the count and calling Write on every entry.
 */
using System.Collections.Generic;
using UnityEngine;
public class Class_dialogue : MsgBase
{
    //对话ID,详见《对话ID使用规划》
    public int DialogueId;
    //对话对象编号,0-旁白 1-左人物 2-右人物
    public int DialogueType;
    //是否是下个说话的对象
    public int LightRole;
    //左边角色-名
    public string LeftName;
    //左边路人的骨骼
    public string[] LeftSpine;
    //左边角色骨骼资源名
    public string LeftRes;
    //右边角色-名
    public string RightName;
    //右边路人的骨骼
    public string[] RightSpine;
    //右边角色骨骼资源名
    public string RightRes;
    //后续对话id-空为结束
    public string NextDialogueId;
    //languageid
    public string languageId;
    //配图资源名
    public string DialogueImage;
    //音效
    public string SoundEffect;

	/// <summary>
	/// Null until Load runs; each Load replaces it with a new dictionary.
	/// </summary>
	public static Dictionary<int, Class_dialogue> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        // The count only presizes the dictionary. A zero count leaves Data empty but not null.
        if(nCount > 0)
        {
            Data = new Dictionary<int, Class_dialogue>((int)nCount);
        }
        else
        {
            Data = new Dictionary<int, Class_dialogue>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_dialogue temp_Class_dialogue = new Class_dialogue();
            temp_Class_dialogue.Read(mCReadStream);
            // A duplicate DialogueId is logged, then overwritten by the later row.
            if (Data.ContainsKey(temp_Class_dialogue.DialogueId))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：DialogueId = " + temp_Class_dialogue.DialogueId + ", SheetName = Class_dialogue");
            }
            Data[temp_Class_dialogue.DialogueId] = temp_Class_dialogue;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        // Reused for both array lengths.
        uint len = 0;
        this.DialogueId = mCReadStream.ReadInt(); 
        this.DialogueType = mCReadStream.ReadInt(); 
        this.LightRole = mCReadStream.ReadInt(); 
        this.LeftName = mCReadStream.ReadString(); 
            // The length prefix decides how many strings follow. For a prefix of 2, the stream
            // holds 2 and then two strings, and the next read is LeftRes.
            len = mCReadStream.ReadUInt();
        // A length of 0 yields an empty array, never null. A null array written by Write therefore
        // comes back as an empty one.
        this.LeftSpine = new string[len];
        for (int i = 0; i < len; i++)
        {
            this.LeftSpine[i] = mCReadStream.ReadString();
        } 
        this.LeftRes = mCReadStream.ReadString(); 
        this.RightName = mCReadStream.ReadString(); 
            // Uses the same length-prefixed layout as LeftSpine. It must be read after RightName
            // and before RightRes to match the order in Write.
            len = mCReadStream.ReadUInt();
        this.RightSpine = new string[len];
        for (int i = 0; i < len; i++)
        {
            this.RightSpine[i] = mCReadStream.ReadString();
        } 
        this.RightRes = mCReadStream.ReadString(); 
        this.NextDialogueId = mCReadStream.ReadString(); 
        this.languageId = mCReadStream.ReadString(); 
        this.DialogueImage = mCReadStream.ReadString(); 
        this.SoundEffect = mCReadStream.ReadString(); 
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        uint len = 0;
        mCWriteStream.WriteInt(this.DialogueId); 
        mCWriteStream.WriteInt(this.DialogueType); 
        mCWriteStream.WriteInt(this.LightRole); 
        mCWriteStream.WriteString(this.LeftName); 
        // A null array is written as length 0, so Read sees the same bytes as for an empty array.
        if( this.LeftSpine != null)
        {
            len = (uint)this.LeftSpine.Length;
            mCWriteStream.WriteUInt(len);
            for (int i = 0; i < len; i++)
            {
                mCWriteStream.WriteString(this.LeftSpine[i]);
            }
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        mCWriteStream.WriteString(this.LeftRes); 
        mCWriteStream.WriteString(this.RightName); 
        if( this.RightSpine != null)
        {
            // The length written here must equal the number of strings that follow, or the reading
            // of everything after it is misaligned.
            len = (uint)this.RightSpine.Length;
            mCWriteStream.WriteUInt(len);
            for (int i = 0; i < len; i++)
            {
                mCWriteStream.WriteString(this.RightSpine[i]);
            }
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        mCWriteStream.WriteString(this.RightRes); 
        mCWriteStream.WriteString(this.NextDialogueId); 
        mCWriteStream.WriteString(this.languageId); 
        mCWriteStream.WriteString(this.DialogueImage); 
        mCWriteStream.WriteString(this.SoundEffect); 
    }
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        // Requires Data to be loaded. Entries come out in the dictionary's enumeration order, not
        // sorted by DialogueId.
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<int, Class_dialogue> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
