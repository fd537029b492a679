using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// One kitchen level: how it ends, its goal and challenges, its customers (one entry each in wait_time,
/// Satisfaction, need_id and Library_id), its rewards and its mode.
/// </summary>
public class Class_task : MsgBase
{
    //level id, the key (Class_task.Data[levelId.ToString()])
    public string ID;
    //1 normal, any other value hard
    public int Difficult_Type;
    //1 the level runs on a clock, 2 it ends after a number of customers
    public int End_Type;
    //seconds on the clock (End_Type 1) or number of customers (End_Type 2)
    public int End_Parameter;
    //goal type, the Class_stagetype key: 1 income, 2 liked customers, 3 foods served, 4 best combo
    public int Level_type;
    //amount the goal needs
    public int Level_goal;
    //combo length the goal counts, 0 none
    public int Level_param1;
    //first challenge, typed as Level_type; 0 none
    public int Challenge_type;
    public int Challenge_goal;
    public int Challenge_param;
    //second challenge, typed as Level_type; 0 none
    public int Challenge_type2;
    public int Challenge_goal2;
    public int Chanllenge_param2;
    //seconds before each customer comes, one per customer
    public float[] wait_time;
    //patience each customer starts with, as a fraction of the full bar; 0 means full
    public float[] Satisfaction;
    //Class_guestrequirement id of each customer, '|'-separated
    public string need_id;
    //Class_guestlibrary id of each customer, '|'-separated
    public string Library_id;
    //1: each order is drawn from the menu of the whole level
    public int Rand_id;
    //first-clear rewards, id_count|id_count
    public string Drop1;
    //rewards of every clear, id_count|id_count
    public string Drop2;
    //item id the map shows on this level
    public int DropLevelShow;
    //seconds before a finished food spoils, '|'-separated ints
    public string Melt_time;
    //customers already seated when the level starts
    public int start_guest;
    //1: tutorial level
    public int IsRookie;
    //kitchen panel prefab of the level
    public string ThemeName;
    public string ThemeEffect;
    public string LoadingEffect;
    public int ChapterId;
    //kitchen (theme) of the chapter
    public int ThemeSrot;
    public string LevelShow;
    //Class_limitedtype key of the fail condition, 0 none
    public int SpecialConditions;
    //how many the fail condition allows
    public int Special_param;
    //EnumKitChensChallengeType
    public int LevelMode;
    public int ModeParm1;
    public int ModeParm2;
    public int ModeParm3;
    public int RaceId;
    //1: every tool at its highest level
    public int ToolMaxLevel;
    public string LevelUpgrade;
    //chapter gift bound to the level: Key item id (0 none), Value count
    public Struct_Burst2Int CollectionGet;
    //energy the level costs
    public int ApReduce;
    public int Level_Exp;
    //0 unlocks, anything else locks, the items 4001 4002 4003 2001 2002 3001 3002 3003 in that order
    public int[] Item_Canuse;
    //item id the level window recommends
    public int Recommend_props;
    //foods laid out at the start, '|'-separated
    public string Initial_Food;
    //1: the goal panel opens before the level starts
    public int LevelGoalShow;
    //percent of the combo gold paid
    public int ComboGoldRate;
    //patience a customer gains per unit of the shop's waiting bonus
    public int TaskSpeed;
    //illustration id a clear adds a fragment to
    public string Unlock_Illustration;
    //language key of the level description
    public string Language;

	public static Dictionary<string, Class_task> Data = null;

    public static void Load(byte[] bytedata)
    {
        CReadStream mCReadStream = new CReadStream(bytedata);
        uint nCount = mCReadStream.ReadUInt();
        if(nCount > 0)
        {
            Data = new Dictionary<string, Class_task>((int)nCount);
        }
        else
        {
            Data = new Dictionary<string, Class_task>(0);
        }
        for (uint i = 0; i < nCount; i++)
        {
            Class_task temp_Class_task = new Class_task();
            temp_Class_task.Read(mCReadStream);
            // Duplicate IDs are logged and the last row read wins.
            if (Data.ContainsKey(temp_Class_task.ID))
            {
                UnityEngine.Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp_Class_task.ID + ", SheetName = Class_task");
            }
            Data[temp_Class_task.ID] = temp_Class_task;
        }
        mCReadStream.Dispose();
        mCReadStream = null;
    }

    /// <summary>
    /// Each array is a uint count followed by that many items, and always comes back as an array (empty for
    /// a count of 0). CollectionGet follows a uint flag: nonzero means the struct follows, zero leaves it null.
    /// </summary>
    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);

        uint len = 0;
        this.ID = mCReadStream.ReadString(); 
        this.Difficult_Type = mCReadStream.ReadInt(); 
        this.End_Type = mCReadStream.ReadInt(); 
        this.End_Parameter = mCReadStream.ReadInt(); 
        this.Level_type = mCReadStream.ReadInt(); 
        this.Level_goal = mCReadStream.ReadInt(); 
        this.Level_param1 = mCReadStream.ReadInt(); 
        this.Challenge_type = mCReadStream.ReadInt(); 
        this.Challenge_goal = mCReadStream.ReadInt(); 
        this.Challenge_param = mCReadStream.ReadInt(); 
        this.Challenge_type2 = mCReadStream.ReadInt(); 
        this.Challenge_goal2 = mCReadStream.ReadInt(); 
        this.Chanllenge_param2 = mCReadStream.ReadInt(); 
        len = mCReadStream.ReadUInt();
        this.wait_time = new float[len];
        for (int i = 0; i < len; i++)
        {
            this.wait_time[i] = mCReadStream.ReadFloat();
        } 
        len = mCReadStream.ReadUInt();
        this.Satisfaction = new float[len];
        for (int i = 0; i < len; i++)
        {
            this.Satisfaction[i] = mCReadStream.ReadFloat();
        } 
        this.need_id = mCReadStream.ReadString(); 
        this.Library_id = mCReadStream.ReadString(); 
        this.Rand_id = mCReadStream.ReadInt(); 
        this.Drop1 = mCReadStream.ReadString(); 
        this.Drop2 = mCReadStream.ReadString(); 
        this.DropLevelShow = mCReadStream.ReadInt(); 
        this.Melt_time = mCReadStream.ReadString(); 
        this.start_guest = mCReadStream.ReadInt(); 
        this.IsRookie = mCReadStream.ReadInt(); 
        this.ThemeName = mCReadStream.ReadString(); 
        this.ThemeEffect = mCReadStream.ReadString(); 
        this.LoadingEffect = mCReadStream.ReadString(); 
        this.ChapterId = mCReadStream.ReadInt(); 
        this.ThemeSrot = mCReadStream.ReadInt(); 
        this.LevelShow = mCReadStream.ReadString(); 
        this.SpecialConditions = mCReadStream.ReadInt(); 
        this.Special_param = mCReadStream.ReadInt(); 
        this.LevelMode = mCReadStream.ReadInt(); 
        this.ModeParm1 = mCReadStream.ReadInt(); 
        this.ModeParm2 = mCReadStream.ReadInt(); 
        this.ModeParm3 = mCReadStream.ReadInt(); 
        this.RaceId = mCReadStream.ReadInt(); 
        this.ToolMaxLevel = mCReadStream.ReadInt(); 
        this.LevelUpgrade = mCReadStream.ReadString(); 
        if(mCReadStream.ReadUInt() > 0)
        {
            CollectionGet = new Struct_Burst2Int();
            CollectionGet.Read(mCReadStream);
        }
        this.ApReduce = mCReadStream.ReadInt(); 
        this.Level_Exp = mCReadStream.ReadInt(); 
        len = mCReadStream.ReadUInt();
        this.Item_Canuse = new int[len];
        for (int i = 0; i < len; i++)
        {
            this.Item_Canuse[i] = mCReadStream.ReadInt();
        } 
        this.Recommend_props = mCReadStream.ReadInt(); 
        this.Initial_Food = mCReadStream.ReadString(); 
        this.LevelGoalShow = mCReadStream.ReadInt(); 
        this.ComboGoldRate = mCReadStream.ReadInt(); 
        this.TaskSpeed = mCReadStream.ReadInt(); 
        this.Unlock_Illustration = mCReadStream.ReadString(); 
        this.Language = mCReadStream.ReadString(); 
    }

    /// <summary>
    /// Must mirror Read field for field; a null array is written as count 0 and a null CollectionGet as
    /// flag 0.
    /// </summary>
    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);

        mCWriteStream.WriteString(this.ID); 
        mCWriteStream.WriteInt(this.Difficult_Type); 
        mCWriteStream.WriteInt(this.End_Type); 
        mCWriteStream.WriteInt(this.End_Parameter); 
        mCWriteStream.WriteInt(this.Level_type); 
        mCWriteStream.WriteInt(this.Level_goal); 
        mCWriteStream.WriteInt(this.Level_param1); 
        mCWriteStream.WriteInt(this.Challenge_type); 
        mCWriteStream.WriteInt(this.Challenge_goal); 
        mCWriteStream.WriteInt(this.Challenge_param); 
        mCWriteStream.WriteInt(this.Challenge_type2); 
        mCWriteStream.WriteInt(this.Challenge_goal2); 
        mCWriteStream.WriteInt(this.Chanllenge_param2); 
        if( this.wait_time != null)
        {
            mCWriteStream.WriteUInt((uint)this.wait_time.Length);
            for (int i = 0; i < this.wait_time.Length; i++)
            {
                mCWriteStream.WriteFloat(this.wait_time[i]);
            }
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        if( this.Satisfaction != null)
        {
            mCWriteStream.WriteUInt((uint)this.Satisfaction.Length);
            for (int i = 0; i < this.Satisfaction.Length; i++)
            {
                mCWriteStream.WriteFloat(this.Satisfaction[i]);
            }
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        mCWriteStream.WriteString(this.need_id); 
        mCWriteStream.WriteString(this.Library_id); 
        mCWriteStream.WriteInt(this.Rand_id); 
        mCWriteStream.WriteString(this.Drop1); 
        mCWriteStream.WriteString(this.Drop2); 
        mCWriteStream.WriteInt(this.DropLevelShow); 
        mCWriteStream.WriteString(this.Melt_time); 
        mCWriteStream.WriteInt(this.start_guest); 
        mCWriteStream.WriteInt(this.IsRookie); 
        mCWriteStream.WriteString(this.ThemeName); 
        mCWriteStream.WriteString(this.ThemeEffect); 
        mCWriteStream.WriteString(this.LoadingEffect); 
        mCWriteStream.WriteInt(this.ChapterId); 
        mCWriteStream.WriteInt(this.ThemeSrot); 
        mCWriteStream.WriteString(this.LevelShow); 
        mCWriteStream.WriteInt(this.SpecialConditions); 
        mCWriteStream.WriteInt(this.Special_param); 
        mCWriteStream.WriteInt(this.LevelMode); 
        mCWriteStream.WriteInt(this.ModeParm1); 
        mCWriteStream.WriteInt(this.ModeParm2); 
        mCWriteStream.WriteInt(this.ModeParm3); 
        mCWriteStream.WriteInt(this.RaceId); 
        mCWriteStream.WriteInt(this.ToolMaxLevel); 
        mCWriteStream.WriteString(this.LevelUpgrade); 
        if(CollectionGet != null)
        {
            mCWriteStream.WriteUInt(1);
            CollectionGet.Write(mCWriteStream);
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        mCWriteStream.WriteInt(this.ApReduce); 
        mCWriteStream.WriteInt(this.Level_Exp); 
        if( this.Item_Canuse != null)
        {
            mCWriteStream.WriteUInt((uint)this.Item_Canuse.Length);
            for (int i = 0; i < this.Item_Canuse.Length; i++)
            {
                mCWriteStream.WriteInt(this.Item_Canuse[i]);
            }
        }
        else
        {
            mCWriteStream.WriteUInt(0);
        }
        mCWriteStream.WriteInt(this.Recommend_props); 
        mCWriteStream.WriteString(this.Initial_Food); 
        mCWriteStream.WriteInt(this.LevelGoalShow); 
        mCWriteStream.WriteInt(this.ComboGoldRate); 
        mCWriteStream.WriteInt(this.TaskSpeed); 
        mCWriteStream.WriteString(this.Unlock_Illustration); 
        mCWriteStream.WriteString(this.Language); 
    }
    /// <summary>
    /// Throws if Load has not run, since Data starts null.
    /// </summary>
    public override byte[] GetDicBytes()
    {
        CWriteStream mCWriteStream = new CWriteStream();
        int iCount = Data.Count;
        mCWriteStream.WriteUInt((uint)iCount);
        foreach (KeyValuePair<string, Class_task> kvp in Data)
        {
            kvp.Value.Write(mCWriteStream);
        }
        return mCWriteStream.ToBytes();
    }
}
