/*
 * Reads, stores and re-emits a table of four-field records keyed by the string ID, using the
 * static Data dictionary that Load fills from a uint count followed by that many records. Read and
 * Write handle MsgBase's part and then ID, Res, Height and Head in one fixed order, which
 * GetDicBytes relies on when writing the table back.
 */
using System.Collections.Generic;
using UnityEngine;

public class Class_shopguest : MsgBase
{
    /// <summary>
    /// 客人ID
    /// </summary>
    public string ID;//客人ID

    /// <summary>
    /// 资源名称
    /// </summary>
    public string Res;//资源名称

    /// <summary>
    /// 相机高度
    /// </summary>
    public int Height;//相机高度

    /// <summary>
    /// 头像
    /// </summary>
    public string Head;//头像





    public static Dictionary<string, Class_shopguest> Data;

    public static void Load(byte[] bytedata)
    {
        var cs = new CReadStream(bytedata);
        uint size = cs.ReadUInt();
        if (size > 0)
        {
            Data = new Dictionary<string, Class_shopguest>((int)size);
            for (uint i = 0; i < size; i++)
            {
                var temp = new Class_shopguest();
                temp.Read(cs);
                // A repeated ID is reported in the log and then overwritten, so only the last
                // record with that ID stays in Data.
                if (Data.ContainsKey(temp.ID))
                {
                    Debug.LogError("具有相同的Key值，请修改配置：ID = " + temp.ID + ", SheetName = Class_shopguest");
                }
                Data[temp.ID] = temp;
            }
        }
        else
        {
            Data = new Dictionary<string, Class_shopguest>(0);
        }
        cs.Dispose();
        cs = null;
    }

    public override void Read(CReadStream mCReadStream)
    {
        base.Read(mCReadStream);
        ID = mCReadStream.ReadString();
        Res = mCReadStream.ReadString();
        // Height is the only int, placed among three strings, so its Read and Write calls must
        // stay in this third position.
        Height = mCReadStream.ReadInt();
        Head = mCReadStream.ReadString();
    }

    public override void Write(CWriteStream mCWriteStream)
    {
        base.Write(mCWriteStream);
        mCWriteStream.WriteString(ID);
        mCWriteStream.WriteString(Res);
        mCWriteStream.WriteInt(Height);
        mCWriteStream.WriteString(Head);
    }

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
