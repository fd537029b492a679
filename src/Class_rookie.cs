/*
 * Loads and writes back a table of thirty-field records keyed by the string Id, kept in the static
 * Data dictionary. Load reads a uint count, then creates each record and lets Read pull the
 * MsgBase data followed by a fixed sequence of strings, ints and floats from the shared stream.
 * Write mirrors that sequence type for type. GetDicBytes writes the count and each record in
 * dictionary enumeration order, giving bytes that Load can read back.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_rookie : MsgBase
{
    public string Id;
    public string RookieId;
    public int Step;
    public int SpecialStep;
    public int OccuredType;
    public string LevelId;
    public string Parameter;
    public int ClickType;
    public int ClickTime;
    public float WaitTime;
    public string ClickRes;
    public int SpecialSet;
    public float hole_size;
    public float hole_PosX;
    public float hole_PosY;
    public float X;
    public float Y;
    public string EffectName;
    public float EffectSize;
    public int PosX;
    public int PosY;
    public int RookiePanelType;
    public int BoxType;
    public int BoxPosX;
    public int BoxPosY;
    public string RoleRes;
    public string LangugeId;
    public string LangugeImage;
    public int LangugeEffect;
    public string RoleName;







    /// <summary>
    /// Keyed by the string Id, so lookups are case-sensitive ordinal matches under the default
    /// string comparer.
    /// </summary>
    public static Dictionary<string, Class_rookie> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<string, Class_rookie>((int)size);
            for (uint i = 0; i < size; i++)
            {
                // Data is assigned before this loop, so if Read throws partway, the previous table
                // is already gone, Data holds only the records read so far, and the Dispose call
                // at the end is skipped.
                var temp = new Class_rookie();
                temp.Read(cs);
                // A repeated Id is logged, then overwritten, so the final row with a given Id is
                // the one kept.
                if (Data.ContainsKey(temp.Id))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：Id = " + temp.Id + ", SheetName = Class_rookie");
                }
                Data[temp.Id] = temp;
            }
        }
        else
        {
            Data = new Dictionary<string, Class_rookie>(0);
        }
        cs.Dispose();
        cs = null;
    }

    /// <summary>
    /// Every field is read unconditionally, so each record must hold all thirty values, and the
    /// reader's position after one record is the start of the next.
    /// </summary>
    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        Id = mCReadStream.ReadString();
        RookieId = mCReadStream.ReadString();
        Step = mCReadStream.ReadInt();
        SpecialStep = mCReadStream.ReadInt();
        OccuredType = mCReadStream.ReadInt();
        LevelId = mCReadStream.ReadString();
        Parameter = mCReadStream.ReadString();
        ClickType = mCReadStream.ReadInt();
        ClickTime = mCReadStream.ReadInt();
        // WaitTime is the first float, and from here floats and ints interleave; the types must
        // match Write call for call, since the layout is defined only by this sequence.
        WaitTime = mCReadStream.ReadFloat();
        ClickRes = mCReadStream.ReadString();
        SpecialSet = mCReadStream.ReadInt();
        hole_size = mCReadStream.ReadFloat();
        hole_PosX = mCReadStream.ReadFloat();
        hole_PosY = mCReadStream.ReadFloat();
        X = mCReadStream.ReadFloat();
        Y = mCReadStream.ReadFloat();
        EffectName = mCReadStream.ReadString();
        EffectSize = mCReadStream.ReadFloat();
        PosX = mCReadStream.ReadInt();
        PosY = mCReadStream.ReadInt();
        RookiePanelType = mCReadStream.ReadInt();
        BoxType = mCReadStream.ReadInt();
        BoxPosX = mCReadStream.ReadInt();
        BoxPosY = mCReadStream.ReadInt();
        RoleRes = mCReadStream.ReadString();
        LangugeId = mCReadStream.ReadString();
        LangugeImage = mCReadStream.ReadString();
        LangugeEffect = mCReadStream.ReadInt();
        RoleName = mCReadStream.ReadString();
    }

    /// <summary>
    /// Must stay field for field and type for type with Read, including the float members such as
    /// hole_size and EffectSize.
    /// </summary>
    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteString(Id);
        mCWriteStream.WriteString(RookieId);
        mCWriteStream.WriteInt(Step);
        mCWriteStream.WriteInt(SpecialStep);
        mCWriteStream.WriteInt(OccuredType);
        mCWriteStream.WriteString(LevelId);
        mCWriteStream.WriteString(Parameter);
        mCWriteStream.WriteInt(ClickType);
        mCWriteStream.WriteInt(ClickTime);
        mCWriteStream.WriteFloat(WaitTime);
        mCWriteStream.WriteString(ClickRes);
        mCWriteStream.WriteInt(SpecialSet);
        mCWriteStream.WriteFloat(hole_size);
        mCWriteStream.WriteFloat(hole_PosX);
        mCWriteStream.WriteFloat(hole_PosY);
        mCWriteStream.WriteFloat(X);
        mCWriteStream.WriteFloat(Y);
        mCWriteStream.WriteString(EffectName);
        mCWriteStream.WriteFloat(EffectSize);
        mCWriteStream.WriteInt(PosX);
        mCWriteStream.WriteInt(PosY);
        mCWriteStream.WriteInt(RookiePanelType);
        mCWriteStream.WriteInt(BoxType);
        mCWriteStream.WriteInt(BoxPosX);
        mCWriteStream.WriteInt(BoxPosY);
        mCWriteStream.WriteString(RoleRes);
        mCWriteStream.WriteString(LangugeId);
        mCWriteStream.WriteString(LangugeImage);
        mCWriteStream.WriteInt(LangugeEffect);
        mCWriteStream.WriteString(RoleName);
    }

    /// <summary>
    /// Records come out in the dictionary's enumeration order, which need not be the order they
    /// were loaded in; only the count header and the per-record layout are fixed.
    /// </summary>
    public override byte[] GetDicBytes()
    {
        CWriteStream cs = new CWriteStream();
        int size = Data.Count;
        cs.WriteUInt((uint)size);
        var itor = Data.GetEnumerator();
        while (itor.MoveNext())
        {
            itor.Current.Value.Write(cs);
        }
        itor.Dispose();
        return cs.ToBytes();
    }
}
