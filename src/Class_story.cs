using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// One story: what triggers it (OccuredType with TypeValue) and the dialogue chain it plays, keyed by
/// the int StoryId.
/// </summary>
public class Class_story : MsgBase
{
    //story id, the key
    public int StoryId;
    //EnumStoryTriggerType that plays the story
    public int OccuredType;
    //trigger value; for type 3 the number of serves that unlocks it
    public string TypeValue;
    //first Class_dialogue line of the story
    public string DialogueId;
    //language key of the story title
    public string StoryTips;
    //background picture
    public string Bg_Res;
    //music played during the story
    public string BGM;
    //1: the background fades in
    public int Cutscenes;
    //tutorial step checked when the story ends, 0 none
    public int Rookie;

	public static Dictionary<int, Class_story> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<int, Class_story>((int)nCount);
        }
        else
        {
            Data = new Dictionary<int, Class_story>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_story temp_Class_story = new Class_story();
            temp_Class_story.Read(mCReadStream);
            // Duplicate StoryId values are logged and the last row read wins.
            if (Data.ContainsKey(temp_Class_story.StoryId))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：StoryId = " + temp_Class_story.StoryId + ", SheetName = Class_story");
            }
            Data[temp_Class_story.StoryId] = temp_Class_story;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    /// <summary>
    /// TypeValue and DialogueId are strings between ints, so each must be read as a string or the rest
    /// of the row misaligns.
    /// </summary>
    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        this.StoryId = mCReadStream.ReadInt(); 
        this.OccuredType = mCReadStream.ReadInt(); 
        this.TypeValue = mCReadStream.ReadString(); 
        this.DialogueId = mCReadStream.ReadString(); 
        this.StoryTips = mCReadStream.ReadString(); 
        this.Bg_Res = mCReadStream.ReadString(); 
        this.BGM = mCReadStream.ReadString(); 
        this.Cutscenes = mCReadStream.ReadInt(); 
        this.Rookie = mCReadStream.ReadInt(); 
    }

    /// <summary>
    /// Must match Read, through Rookie.
    /// </summary>
    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteInt(this.StoryId); 
        mCWriteStream.WriteInt(this.OccuredType); 
        mCWriteStream.WriteString(this.TypeValue); 
        mCWriteStream.WriteString(this.DialogueId); 
        mCWriteStream.WriteString(this.StoryTips); 
        mCWriteStream.WriteString(this.Bg_Res); 
        mCWriteStream.WriteString(this.BGM); 
        mCWriteStream.WriteInt(this.Cutscenes); 
        mCWriteStream.WriteInt(this.Rookie); 
    }
    /// <summary>
    /// Throws if Load has not run, since Data starts null.
    /// </summary>
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<int, Class_story> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
